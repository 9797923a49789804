using UnityEngine;

public class AutoScaleGuitext :MonoBehaviour {
	public float myAspect = 5.0f/3.0f;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// Font size scales with screen width: 22 at 800 px, 44 at 1600 px.
		guiText.fontSize = Mathf.RoundToInt(22*Screen.width/800f);
	}
}
