using UnityEngine;

public class BackToExit : MonoBehaviour {
	
	private GameManager _gm;
	// Use this for initialization
	void Start () {
		// The found GameManager is stored and not read.
		_gm = FindObjectOfType<GameManager> ();

	}
	
	// Update is called once per frame
	void Update () {
	 
	
	}
}
