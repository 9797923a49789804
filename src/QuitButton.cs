/*
 * Clicking this object's collider quits the application; Start and Update are empty.
 */
using UnityEngine;

public class QuitButton : MonoBehaviour {

	void Start () {

	}

	void Update () {
	
	}
	void OnMouseDown()
		{
		Application.Quit ();
		}
}
