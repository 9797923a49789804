/*
 * Pauses the game while this dialog is active. The first Update after enabling freezes timeScale
 * and audio and can hide the banner; OnDisable restores both and can show the banner again. check
 * is static, so every instance shares it.
 */
using UnityEngine;

public class StartDialog : MonoBehaviour {
	public	GameObject	sub;
    static bool check;
	public GameObject yes;
	public GameObject no;
	public	bool	checkbanner;
	public	GameObject	checkShow;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (check == false)
		{
			check = true;
			Move();	
		}
	}

	void OnDisable()
	{
        check = false;
        Time.timeScale = 1.0f;
        AudioListener.pause = false;
		if(checkbanner)
		{
			// The banner comes back only if checkShow is unassigned or inactive.
			if(checkShow == null || !(checkShow.activeSelf))
			{
				GameManager gm = FindObjectOfType<GameManager> ();
				gm.ShowBanner();
			}
		}
	}

	void Move()
	{
		if(checkbanner)
		{
			GameManager gm = FindObjectOfType<GameManager> ();
			gm.HideBanner();
		}
		Time.timeScale = 0;
		AudioListener.pause = true;
	}

	void EnableBox()
	{
	}
}
