/*
 * A click sets this flag and clears the paired ButtonDown's, keeping them exclusive.
 */
using UnityEngine;

public class ButtonUp : MonoBehaviour {
	public bool check;
	public ButtonDown btnDown;
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnMouseDown(){
		check = true;
		btnDown.check = false;
	}
}
