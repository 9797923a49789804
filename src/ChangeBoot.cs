/*
 * Each placed picker spawns a copy of itself on click; the copy, told apart by "(Clone)" in its
 * name, flies to gameObj while growing, and on arrival sets boot.state to state + 1 with a
 * particle burst and a sound. Pickers also run a frame-based countdown shown in the GUIText object
 * and reveal the Goals and Next objects when it reaches zero. Next, Goals and GUIText are found by
 * name in Awake, so they must exist and be active at that point.
 */
using UnityEngine;

public class ChangeBoot : MonoBehaviour {

	public ChangeSprite boot;
	public int state;
	
	public GameObject gameObj;
	private Vector3 startPosition;
	private float comeBack = 5f;
	private int count=1500;
	private GameObject collider;

	public AudioClip choose;
	public AudioClip colliderSound;

	private GameObject next;
	private GameObject goals;

	private int number;
	private GameObject guitext;

	void Awake(){
		next = GameObject.Find ("Next");
		goals = GameObject.Find ("Goals");
		guitext = GameObject.Find ("GUIText");
		count = 1500;
	}
	

	void Start () {
		collider = GameObject.Find ("ColliderParticle");
		collider.particleSystem.Stop ();
		// A copy only flies to the doll; the pickers set up and run the round.
		if (name.Contains ("(Clone)")) {
			return;
		}

		goals.GetComponent<Animator> ().renderer.enabled = false;
		next.SetActive (false);
		count = 1500;
		number = 15;
	}
	
	void Update () {
		if (!name.Contains ("(Clone)")) {
			count--;
			// count starts at 1500 and drops by one each frame; number takes i when count equals
			// i*100, so 1400 shows 14 and 0 shows 0; below zero nothing matches and number stays
			// 0.
			for (int i = 0; i <=15; i++) {
							if (count == i * 100) {
									number = i;
							}
		

			}
			guitext.GetComponent<GUIText> ().text = "" + number;
		}
		if (name.Contains ("(Clone)")) {
			renderer.sortingLayerName = "Layer5";
			transform.position = Vector3.MoveTowards(transform.position,gameObj.transform.position,comeBack *Time.deltaTime);
			transform.localScale += new Vector3(0.015f,0.015f,1f);
		}

		if (name.Contains ("(Clone)") && Vector3.Distance (gameObject.transform.position, gameObj.transform.position) < 0.5f) {
			// Destroy takes effect at the end of the frame, so the lines after it still run.
			Destroy(this.gameObject);
			boot.state = state + 1;

			collider.particleSystem.transform.position = gameObj.transform.position;
			collider.particleSystem.renderer.sortingLayerName = "Layer5";
			collider.particleSystem.renderer.sortingOrder = 10;
			collider.particleSystem.Play();

			AudioSource.PlayClipAtPoint (colliderSound, transform.position);
				}

		// At zero the goal graphic and Next button appear, in front at z -7, from the pickers.
		if (number <= 0 && !name.Contains ("(Clone)")) {
			goals.GetComponent<Animator> ().renderer.enabled = true;
			goals.GetComponent<Animator> ().renderer.sortingLayerName = "Layer5";
			goals.GetComponent<Animator> ().renderer.sortingOrder = 100;
			next.SetActive(true);
			next.transform.position = new Vector3(next.transform.position.x,next.transform.position.y,-7);

				}
	  }


	void OnMouseDown(){
		AudioSource.PlayClipAtPoint (choose, transform.position);
		startPosition = transform.position;
		Instantiate (gameObject, transform.position, transform.rotation);
 	}





}
