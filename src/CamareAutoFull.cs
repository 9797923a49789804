/*
 * Forces the main camera's aspect ratio to myAspect once, at start.
 */
using UnityEngine;

public class CamareAutoFull : MonoBehaviour {
	public float myAspect = 5.0f/3.0f;
	void Start () {
		Camera.main.aspect = myAspect;
	}
	void Update () {
	
	}
}
