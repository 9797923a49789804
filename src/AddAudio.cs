using UnityEngine;

public class AddAudio : MonoBehaviour {

	public AudioClip myS;
	private AudioSource aSource;
	// Use this for initialization
	void Start () {
		// Added in Start, so a click before Start has no AudioSource to play.
		aSource = gameObject.AddComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		aSource.clip = myS;
		aSource.Play ();
	}
}
