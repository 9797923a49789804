using UnityEngine;

public class BackToExit : MonoBehaviour {
	
	private GameManager _gm;
	// Use this for initialization
	void Start () {
		_gm = FindObjectOfType<GameManager> ();

	}
	
	// Update is called once per frame
	void Update () {
		// Escape is Android's back key.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			_gm.showQuitDialog ();
		}
	}
}
