using UnityEngine;

public class CancelButton : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown(){
		// Throws if this object has no parent.
		GameObject parentObject = this.transform.parent.gameObject;
		Debug.Log ("AAAAAAAAA"+ parentObject.name);
		// This button is destroyed along with it.
		Destroy (parentObject);
	}
}
