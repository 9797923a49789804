/*
 * A click sets this flag and clears the paired ButtonUp's, keeping them exclusive.
 */
using UnityEngine;

public class ButtonDown : MonoBehaviour {

	public bool check;
	public ButtonUp btnUp;
	void Start () {
	
	}
	

	void Update () {
	
	}
	void OnMouseDown(){
		check = true;
		btnUp.check = false;
	}
}
