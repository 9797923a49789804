/*
 * Controls one of two paired loads that go through a machine; each instance reaches its partner
 * through movething. While unfinished, and only when its child count equals count, a load can be
 * dragged, provided the partner is not on the target. Touching gameObj's circle collider while
 * changeAnimations.state is 1 sets onCollider, and release then glides the load to gameObj.
 * PowerOn later sets checkFinish and clears onCollider, so the next release glides it home. Update
 * drives the guide animators, and once both loads are finished and home it shows Goalss and Next.
 */
using UnityEngine;

public class MoveThing : MonoBehaviour 
{
	Vector3 offset;
	Vector3 beginPosition;
	Vector3 startPosition;

	public bool checkMove = false;
	public bool onCollider;
	private SpriteRenderer render;
	public GameObject gameObj;
	public GameObject reference;
	public GameObject goal;
	public int count;
	public ChangeAnimation changeAnimations;
	private Animator animators;
	private Animator contructor;
	public float xPosition;
	public float yPosition;
	public float xContructor;
	public float yContructor;
	public bool checkFinish;
	public bool check;
	private GameObject nana;
	public MoveThing movething;
	public GameObject particle;
	public AudioClip myS;
	private GameObject goals;
	private GameObject next;
	private GameObject rightCast;
	private GameObject leftCast;
	public float comeBack = 30f;
	public GameObject finish1;
	public GameObject finish2;

	void Awake ()
	{
		// Found in Awake because GameObject.Find does not return inactive objects, and Start
		// deactivates Next.
		next = GameObject.Find ("Next");
		goals = GameObject.Find("Goalss");
		finish1.renderer.enabled = false;
		finish2.renderer.enabled = false;
	}
	void Start () 
	{
		// startPosition stays fixed as home. beginPosition is the glide target and switches
		// between home and gameObj's position.
		startPosition = transform.position;
		beginPosition = transform.position;
		render = GetComponent<SpriteRenderer> ();
		animators = reference.GetComponentInChildren<Animator> ();
		contructor = goal.GetComponentInChildren<Animator> ();
		nana = GameObject.Find ("Nana");
		next.SetActive (false);
		rightCast = GameObject.Find ("RightCast");
		leftCast = GameObject.Find ("LeftCast");
		next.transform.position = new Vector3(next.transform.position.x, next.transform.position.y, 2.0f);
		goals.GetComponent<Animator> ().renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both loads must be finished and each within 1 unit of its own start; for example, 0.6
		// units away still counts.
		if (checkFinish == true && movething.checkFinish == true && Vector3.Distance (transform.position, startPosition) <= 1f && Vector3.Distance (movething.transform.position, movething.startPosition) <= 1f)
		{
			next.renderer.enabled = true;
			goals.GetComponent<Animator> ().renderer.enabled = true;
			goals.GetComponent<Animator> ().renderer.sortingLayerName = "Layer5";
			goals.GetComponent<Animator> ().renderer.sortingOrder = 100;
			next.SetActive (true);
			next.transform.position = new Vector3(next.transform.position.x, next.transform.position.y, -7.0f);
		}
		if (checkMove == true) 
		{
			gameObject.transform.position = Vector3.MoveTowards
				(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
			if (gameObject.transform.position == beginPosition) 
			{
				checkMove = false;
				if (checkFinish == true) 
				{
					gameObject.transform.position = startPosition;
				}
			}
		}
		// While off the target, the glide target is home and z is forced to -2 every frame.
		if (onCollider == false) {
			beginPosition = startPosition;
			transform.position = new Vector3 (transform.position.x, transform.position.y, -2.0f);
		}
		if (checkFinish == true)
		{
			if (transform.position == beginPosition) 
			{
				transform.position = beginPosition;
			}
		}
		else if (checkFinish == false && nana.transform.childCount < 6 && check == false && movething.check == false) {
			contructor.SetInteger("state", 2);
			goal.transform.position = new Vector3(xContructor, yContructor, reference.transform.position.z);
		}
		// Once the partner is finished and home, the guide points at this load, showing state 1
		// instead of 2 if this load already sits on the target.
		if  (movething.checkFinish == true && checkFinish == false && Vector3.Distance (movething.transform.position, movething.startPosition) <= 1f)
		{
			contructor.SetInteger("state", 2);
			goal.transform.position = new Vector3(xContructor, yContructor, reference.transform.position.z);
			if (onCollider == true) {
				contructor.SetInteger("state", 1);
			}
		}
		if (changeAnimations.state == 0 && onCollider == true) {
			animators.SetInteger ("state", 2);
		}
	}
	void OnMouseDown()
	{
		if (checkFinish == true && movething.checkFinish == true) {
			finish1.renderer.enabled = true;
			finish2.renderer.enabled = true;
			finish1.renderer.sortingLayerName = "Layer5";
			finish1.renderer.sortingOrder = 100;
			finish2.renderer.sortingLayerName = "Layer5";
			finish2.renderer.sortingOrder = 100;
		}
		Debug.Log (startPosition);
		// Grabbing works only while this load is unfinished and the partner is off the target, so
		// the target holds one load at a time.
		if (checkFinish == false && movething.onCollider == false) 
		{
			offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint 
				(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10f));
			checkMove = false;
			// Setting check here stops the guide branch in Update for both loads.
			if (transform.childCount == count) {
				animators.SetInteger ("state", 1);
				reference.transform.position = new Vector3 (xPosition, yPosition, reference.transform.position.z);
				check = true;
				contructor.SetInteger ("state", 1);
			}
		}
		if (checkFinish == true) 
		{
			animators.SetInteger("state", 0);
		}
	}

	void OnMouseDrag()
	{
		if (transform.childCount == count) {
			if (checkFinish == false && movething.onCollider == false) {
				Vector3 curPosition = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10f);
				Vector3 curPositionFinal = Camera.main.ScreenToWorldPoint (curPosition) + offset;
				gameObject.transform.position = curPositionFinal;
				renderer.sortingLayerName = "Layer5";
				renderer.sortingOrder = 10;
			}
			foreach (Transform child in transform) {
				child.renderer.sortingLayerName = "Layer4";
			}
		}
	}

	void OnTriggerEnter2D(Collider2D collider) 
	{
		// Contact counts only against gameObj's CircleCollider2D and only while
		// changeAnimations.state is 1; the marker then moves 1 unit right of (xPosition,
		// yPosition).
		if (collider == gameObj.GetComponent<CircleCollider2D>() && changeAnimations.state == 1) 
		{
			onCollider = true;
			reference.transform.position = new Vector3 (xPosition + 1f, yPosition, reference.transform.position.z);
		}
	}
	void OnMouseUp()
	{
		if (checkFinish == true && movething.checkFinish == true && Vector3.Distance (transform.position, startPosition) <= 1f && Vector3.Distance (movething.transform.position, movething.startPosition) <= 1f) {
			AudioSource.PlayClipAtPoint(myS, transform.position);
		}
		// On the target, the glide to gameObj's position starts only if changeAnimations.state is
		// 1, and the children drop to Layer1 order 0. Elsewhere the load glides to beginPosition.
		if (onCollider == true) 
		{
			if (changeAnimations.state == 1) 
			{
				checkMove = true;
			}
			beginPosition = gameObj.transform.position;
			foreach (Transform child in transform) {
				child.renderer.sortingLayerName = "Layer1";
				child.renderer.sortingOrder = 0;
			}
					} 
		else 
		{
			checkMove = true;
		}
	}

	void OnMouseExit()
	{
	}
}
