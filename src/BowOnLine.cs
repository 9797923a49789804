/*
 * Lets a bow be dragged onto a target (gameObj), where it snaps in as a child, and then carried to
 * endPosition, where it leaves a clothe copy and is destroyed. A child count of one on gameObj is
 * read as "bow attached", and that count gates every drag, drop and trigger branch. Dropping
 * anywhere else sends the bow back to beginPosition through checkMove in Update. The reference
 * animator gets state 2 when idle, 1 when grabbed or attached, and 0 once the end pile is full.
 */
using UnityEngine;

public class BowOnLine : MonoBehaviour {
	private Vector3 offset;
	private Vector3 beginPosition;
	
	private float comeBack = 30f;
	public bool checkMove;
	public bool onCollider;
	public bool onStay;

	public GameObject reference;

	public ChangeSprite changeSprite;
	public MoveAndTouchChay chay;

	public GameObject gameObj;

	public GameObject endPosition;

	private Animator animators;
	private ClothesCollider clothes;

	public GameObject clothe;

	public AudioClip sound;
	public AudioClip colliderSound;

	public ParticleSystem particle1;
	public ParticleSystem particle2;


	// Use this for initialization
	void Awake () {

	}
	void Start () {
		particle1.Stop ();
		particle2.Stop ();

		particle1.renderer.sortingLayerName = "Layer5";
		particle1.renderer.sortingOrder = 10;

		particle2.renderer.sortingLayerName = "Layer5";
		particle2.renderer.sortingOrder = 10;

		beginPosition = transform.position;
		animators = reference.GetComponentInChildren<Animator> ();
		clothes = FindObjectOfType<ClothesCollider> ();
		animators.SetInteger ("state", 2);
		reference.transform.position = new Vector3 (0, -1, reference.transform.position.z);

	}
	
	// Update is called once per frame
	void Update () {
		// Resizes the box collider to the sprite's current bounds every frame, so the hit area
		// follows scale changes such as the 0.3 shrink on attach.
		GetComponent<BoxCollider2D> ().size = new Vector2 (GetComponent<SpriteRenderer> ().bounds.size.x, GetComponent<SpriteRenderer> ().bounds.size.y);
		if (checkMove) {
			// Returns at 30 units per second; only an exact landing on beginPosition clears the
			// flag and puts the bow back on Layer3.
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,beginPosition,comeBack *Time.deltaTime);
			if(gameObject.transform.position == beginPosition){
				checkMove = false;
				renderer.sortingLayerName = "Layer3";
			}
		}
		
		// While folding is on and the bow is attached, the child's sprite state is forced to 2
		// unless it has already reached 3, and the bow moves to z -6.
		if (gameObj.transform.childCount == 1 && chay.onFolding && gameObj.GetComponentInChildren<ChangeSprite>().state != 3) {
			Debug.Log("sdasdas");
			gameObj.GetComponentInChildren<ChangeSprite>().state = 2;

			if(gameObj.GetComponentInChildren<ChangeSprite>().state == 2){
				transform.position = new Vector3(transform.position.x,transform.position.y,-6f);
			}
		}

	}


	void OnMouseDown(){

		// Keeps the gap between the object and the cursor's world point, so a drag holds the grab
		// point instead of snapping the centre to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10f));

		checkMove = false;
		animators.SetInteger ("state", 1);
		reference.transform.position = new Vector3 (1.5f, 0, reference.transform.position.z);
		AudioSource.PlayClipAtPoint (sound, transform.position);
		// Clicking an attached bow during folding sets the child's state to 3 and z back to 0;
		// Update skips state 3, so the -6 is not reapplied.
		if (chay.onFolding && gameObj.transform.childCount == 1) {
			gameObj.GetComponentInChildren<BoxCollider2D> ().isTrigger = true;
			gameObj.GetComponentInChildren<ChangeSprite>().state = 3;
			transform.position = new Vector3(transform.position.x,transform.position.y,0f);
		}

	}
	void OnMouseDrag(){
		// Only an unattached bow that is not over the target can be dragged; the child collider is
		// a trigger for the drag and OnMouseUp sets it back.
		if (!onCollider && gameObj.transform.childCount != 1) {
			gameObj.GetComponentInChildren<BoxCollider2D> ().isTrigger = true;
			Vector3 mousePos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, -10f);
			Vector3 position = Camera.main.ScreenToWorldPoint (mousePos) + offset;
			gameObject.transform.position = position;
			if (!checkMove) {
						renderer.sortingLayerName = "Layer5";
			}
				} 

	}

	void OnTriggerExit2D(Collider2D collider){
		if (collider == gameObj.GetComponent<BoxCollider2D> () && gameObj.transform.childCount != 1) {
			onCollider = false;		
	
		}
	}

	void OnTriggerEnter2D(Collider2D collider){
			
		// Reaching the target while unattached places the bow at a fixed world point with scale
		// 0.3, then parents it to gameObj.
		if (collider == gameObj.GetComponent<BoxCollider2D> () && gameObj.transform.childCount != 1) {
			onCollider = true;
			onStay = true;
			changeSprite.state = 1;
			animators.SetInteger ("state", 1);
			reference.transform.position = new Vector3(-0.5f, reference.transform.position.y, reference.transform.position.z);
			transform.localScale = new Vector3(0.3f,0.3f,1f);
				transform.position = new Vector3(-0.01295218f,-1.586432f,0);
				transform.parent = gameObj.transform;
			if(clothes.checkMove && chay.onFolding){
				changeSprite.state = 3;
			}

			AudioSource.PlayClipAtPoint (colliderSound, transform.position);
		}
		// The copy is parented before the counts are read, so it is counted: 5 children before
		// gives 6, under 7, so the sound plays and the animator resets to 2; 6 before gives 7, so
		// state 0 with no particles; 7 before gives 8, so state 0 and both particles play.
		if (collider == endPosition.GetComponent<BoxCollider2D> () && gameObj.transform.childCount == 1) {
			GameObject obj = (GameObject)Instantiate(clothe,endPosition.transform.position,endPosition.transform.rotation);
			obj.transform.parent = endPosition.transform;
			clothes.transform.position = clothes.beginPosition;
			if(endPosition.transform.childCount <7){
				AudioSource.PlayClipAtPoint (colliderSound, transform.position);
				animators.SetInteger ("state", 2);
				reference.transform.position = new Vector3 (0, -1, reference.transform.position.z);
			}
			else{
				animators.SetInteger ("state", 0);
			}
			if(endPosition.transform.childCount >7){
				particle1.Play();
				particle2.Play();
			}
			Destroy(this.gameObject);
		}
	}

	void OnMouseUp(){
		gameObj.GetComponentInChildren<BoxCollider2D> ().isTrigger = false;
		// Only a bow released off the target and unattached starts the return trip in Update.
		if (!onCollider && gameObj.transform.childCount != 1) {
			checkMove = true;
		}
	}
}
