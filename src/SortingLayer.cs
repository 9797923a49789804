using UnityEngine;

public class SortingLayer : MonoBehaviour {

	public bool IsSortLayer;

	public int layer;
	public bool IsDestroy;
	public float timeLife;

	// Use this for initialization
	void Awake () {
		
		// sortingOrder is set in Awake, before any Start runs.
		if (IsSortLayer) {
			this.GetComponent<Renderer>().sortingOrder = layer;
		}


		if (IsDestroy) {
			// The object is destroyed timeLife seconds after it wakes.
			Invoke ("Kill", timeLife);
				

		}
	
	}

	void Kill(){

		Destroy (this.gameObject);
	}

	void Start(){

	
	}


	
	// Update is called once per frame
	void Update () {
	
	}
}
