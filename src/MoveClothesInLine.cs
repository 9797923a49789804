/*
 * Lets the player drag one clothing piece onto its target, and finishes the level once a group of
 * eight pieces is placed. A press plays a sound, moves the reference marker and stores the grab
 * offset, and dragging then follows the mouse. On release, the piece snaps to (xThis, yThis) with
 * particles and a sound if its trigger has touched gameObj's box collider; otherwise checkMove is
 * set and Update glides it back to its start. Every instance polls the onCollider flags in move,
 * and when all eight are set it shows the Goals animation and activates Next.
 */
using UnityEngine;

public class MoveClothesInLine : MonoBehaviour 
{
	Vector3 offset;
	Vector3 beginPosition;

	public bool checkMove = false;
	public bool onCollider;
	public GameObject gameObj;
	public GameObject reference;
	public string layerName;
	private Animator animators;
	public float xPosition;
	public float yPosition;
	public float xThis;
	public float yThis;
	public AudioClip choose;
	public AudioClip colliderSound;
	private GameObject next;
	private GameObject goals;
	public MoveClothesInLine[] move;
	public float comeBack = 30f;
	public ParticleSystem particle;


	void Awake ()
	{
		// Next and Goals are looked up in Awake because GameObject.Find does not return inactive
		// objects, and Start deactivates Next.
		next = GameObject.Find ("Next");
		goals = GameObject.Find("Goals");
	}
	void Start () 
	{
		particle.Stop ();
		particle.renderer.sortingLayerName = "Layer5";
		particle.renderer.sortingOrder = 10;
		beginPosition = transform.position;
		animators = reference.GetComponentInChildren<Animator> ();
		goals.GetComponent<Animator> ().renderer.enabled = false;
		next.SetActive (false);
	}

	void Update () 
	{ 
		if (checkMove == true) 
		{
			// MoveTowards moves at most comeBack * deltaTime per frame, e.g. 30 * 0.016 = 0.48
			// units. It returns the target exactly once the target is within one step, so the
			// equality check below does end the glide.
			gameObject.transform.position = Vector3.MoveTowards
				(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
			if (gameObject.transform.position == beginPosition) 
			{
				checkMove = false;
			}
		}
		// Needs at least eight entries in move. The flags are never cleared here, so once all are
		// set this block runs every frame.
		if (move [0].onCollider == true && move [1].onCollider == true && move [2].onCollider == true && move [3].onCollider == true && move [4].onCollider == true
		    && move [5].onCollider == true && move [6].onCollider == true && move [7].onCollider == true) {
			goals.GetComponent<Animator> ().renderer.enabled = true;
			goals.GetComponent<Animator> ().renderer.sortingLayerName = "Layer5";
			goals.GetComponent<Animator> ().renderer.sortingOrder = 100;
			next.SetActive (true);
			next.transform.position = new Vector3(next.transform.position.x, next.transform.position.y, -7.0f);
				}
	}
	void OnMouseDown()
	{
		AudioSource.PlayClipAtPoint (choose, transform.position);
		reference.transform.position = new Vector3 (xPosition+0.6f, yPosition+0.8f, reference.transform.position.z);
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint 
			(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10f));
		checkMove = false;
		animators.SetInteger ("state", 2);
	}
	void OnMouseDrag()
	{
		Vector3 curPosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10.0f);   
		Vector3 curPositionFinal = Camera.main.ScreenToWorldPoint (curPosition) + offset;   
		gameObject.transform.position = curPositionFinal;        
		if (!checkMove) 
		{
			renderer.sortingLayerName = "Layer5";
			renderer.sortingOrder = 10;
		}
	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider == gameObj.GetComponent<BoxCollider2D>()) {
			onCollider = true;
		}
	}
	void OnMouseUp()
	{
		if (onCollider) {
			particle.transform.position = new Vector3(xThis, yThis, particle.transform.position.z);
			particle.Play();
			AudioSource.PlayClipAtPoint (colliderSound, transform.position);
			renderer.sortingLayerName = layerName;
			checkMove = false;
			Debug.Log(checkMove);
			transform.position = new Vector3 (xThis, yThis, transform.position.z);
			animators.SetInteger("state", 0);
		} else {
			checkMove = true;
		}
	}
}
