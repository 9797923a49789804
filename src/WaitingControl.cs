/*
 * On start, moves PlayerPrefs Level from 2 to 3 (an unset key reads 1 and is left alone) and sets
 * Scene to 3. It then loads nameScene after time seconds through Invoke.
 */
using UnityEngine;

public class WaitingControl : MonoBehaviour {
	public	float	time;
	public	string nameScene;
	void Start () {
		if(PlayerPrefs.GetInt("Level", 1) == 2)
		{
			PlayerPrefs.SetInt("Level", 3);
		}
		PlayerPrefs.SetInt("Scene", 3);
		Invoke("NextScene", time);
	}

	// Update is called once per frame
	void Update () {

	}

	void	NextScene()
	{
		Application.LoadLevel(nameScene);
	}
}
