/*
 * Changes scene when next is called; clicks alone do nothing because OnMouseDown is empty. With
 * isSpecialNext, next stores nameLever in Loading.name and loads AdmobLoading, and
 * ShowFullBanner.nextScreen later loads that stored name. Otherwise, if nameLever is set and
 * autoPlay is on, next plays the click sound, destroys gameObj and loads nameLever.
 */
using UnityEngine;

public class nextScene : MonoBehaviour
{
	public	string	nameLever;
	public	AudioClip soundOnClick;
	public	GameObject gameObj;
	public	bool isSpecialNext;
	public bool autoPlay = true;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void next ()
	{
		if (isSpecialNext) {
			Loading.name = nameLever;
			Application.LoadLevel ("AdmobLoading");
			return;
		}
		if (nameLever != null && autoPlay) {
			if (soundOnClick != null)
				AudioSource.PlayClipAtPoint (soundOnClick, transform.position);
			Destroy (gameObj);
			Application.LoadLevel (nameLever);
		} else { //nothing
		}
	}

	void OnMouseDown ()
	{
	}
}
