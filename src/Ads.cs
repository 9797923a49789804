/*
 * Shows one of six sprites at random on start, swaps to a different one on Escape, and opens the
 * URL at the same index when clicked.
 */
using UnityEngine;

public class Ads : MonoBehaviour {

	public Sprite[] sprites;
	public string[] url;
	int next;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, giving 0 to 5, so sprites and url need
		// six entries each.
		next = Random.Range (0, 6);
		GetComponent<SpriteRenderer> ().sprite = sprites [next];
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			while (true) {
					int id = Random.Range(0,6);
				if(id != next){
					next = id;
					break;
				}
					
			}
			
			GetComponent<SpriteRenderer> ().sprite = sprites [next];		
		}
	}
	
	void OnMouseDown(){
		
		Application.OpenURL (url [next]);
		Debug.Log("gdfjgfdk"+url[next]);
		}
}
