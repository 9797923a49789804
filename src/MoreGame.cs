/*
 * Opens the myURL web page through the platform's URL handler when this object is clicked.
 */
using UnityEngine;

public class MoreGame : MonoBehaviour {
	public string myURL = "https://play.google.com/store/apps/developer?id=Sample+Developer&hl=en";  

	void Start()
	{
	}

	void Update()
	{
	}



	void OnMouseDown()
	{
	
			Application.OpenURL (myURL);  


	}

}
