using UnityEngine;

/// <summary>
/// Toggles global volume; myS shows state 0 for on and 1 for off.
/// </summary>
public class OnOffAudio : MonoBehaviour
{
	bool soundEnable;
	public ChangeSprite myS;
	// Use this for initialization
	void Start ()
	{
		soundEnable = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Applied every frame, so the listener volume always follows the flag.
		if (soundEnable) {
			myS.state = 0;
			AudioListener.volume = 1;
		} else {
			myS.state = 1;
			AudioListener.volume = 0;
		}
	}

	void OnMouseDown ()
	{
		soundEnable = !soundEnable;
	}
}
