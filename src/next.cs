/*
 * Clicking this object loads the scene named by screenName.
 */
using UnityEngine;

public class next : MonoBehaviour {
	public	string	screenName;

void Start () {
			
}

void Update () {
	
}
	void OnMouseDown()
	{
		Application.LoadLevel(screenName);
	}
}
