/*
 * Slides along x at 2 units per second, right while onMove is set and left otherwise, then clamps
 * x between -6 and -3.53 every frame.
 */
using UnityEngine;

public class ChangeContainer : MonoBehaviour {
	public bool onMove;
	private Vector3 translate;

	// Use this for initialization
	void Start () {
		translate = new Vector3 (2, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
		if (onMove) {
						transform.Translate (translate * Time.deltaTime);
				} else {
			transform.Translate(-translate * Time.deltaTime);
				}
		if(transform.position.x >= -3.53f){
			transform.position = new Vector3(-3.53f,transform.position.y,transform.position.z);
		}

		if(transform.position.x <= -6f){
					transform.position = new Vector3(-6f,transform.position.y,transform.position.z);
						}
	}
}
