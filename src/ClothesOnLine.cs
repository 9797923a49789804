/*
 * Runs a clothes piece through a hang-and-fold flow. Dragged onto gameObj's box collider while
 * gameObj is not holding exactly one child, the piece parents itself there at a fixed spot. With
 * chay.onFolding set, it can then be pressed into the folding step. Reaching endPosition's
 * collider leaves a copy of clothe under endPosition, resets the ClothesCollider item and destroys
 * this piece. The child count under endPosition drives the reference animator and, past seven, the
 * finishing particles.
 */
using UnityEngine;

public class ClothesOnLine : MonoBehaviour
{
    private Vector3 offset;
    Vector3 beginPosition;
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
    GameObject chay1;

    float comeBack = 30f;

    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        particle1.Stop();
        particle2.Stop();
        particle1.renderer.sortingLayerName = "Layer5";
        particle1.renderer.sortingOrder = 10;
        particle2.renderer.sortingLayerName = "Layer5";
        particle2.renderer.sortingOrder = 10;
        beginPosition = transform.position;
        animators = reference.GetComponentInChildren<Animator>();

        // Uses the first ClothesCollider found in the scene. Its checkMove is read, and it is
        // reset to its beginPosition on each delivery.
        clothes = FindObjectOfType(typeof(ClothesCollider)) as ClothesCollider;

        animators.SetInteger("state", 2);
        reference.transform.position = new Vector3(0.5f, -0.5f, reference.transform.position.z);

        chay1 = GameObject.Find("Chay");
    }

    // Update is called once per frame
    void Update()
    {
        // Resizes the collider to the sprite's bounds each frame, so the hit area follows sprite
        // swaps and scale changes.
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<SpriteRenderer>().bounds.size.x, GetComponent<SpriteRenderer>().bounds.size.y);
        if (checkMove)
        {

            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
            if (gameObject.transform.position == beginPosition)
            {
                checkMove = false;
                renderer.sortingLayerName = "Layer3";
            }
        }
        // Exactly one child on gameObj means a piece is attached. While folding, that child's
        // sprite is held at state 2 and this object is pushed to z -6, unless a press has already
        // moved the sprite to state 3.
        if (gameObj.transform.childCount == 1 && chay.onFolding && gameObj.GetComponentInChildren<ChangeSprite>().state != 3)
        {
            Debug.Log("sdasdas");
            gameObj.GetComponentInChildren<ChangeSprite>().state = 2;
            if (gameObj.GetComponentInChildren<ChangeSprite>().state == 2)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, -6);
            }
        }

    }
    void OnMouseDown()    //act as onPress
    {
        Debug.Log("#################");
        if (gameObj.transform.childCount == 1)
        {
            if (gameObj.GetComponentInChildren<ChangeSprite>().state == 2)
            {
                gameObj.GetComponentInChildren<ChangeSprite>().state = 3;
            }
            Debug.Log(gameObj.GetComponentInChildren<ChangeSprite>().state);
        }

        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10));
        checkMove = false;
        animators.SetInteger("state", 1);
        reference.transform.position = new Vector3(1.5f, 0, reference.transform.position.z);
        AudioSource.PlayClipAtPoint(sound, transform.position);
        // During folding, a press makes gameObj's collider a trigger and returns this piece to z
        // 0; OnMouseUp sets the collider solid again.
        if (chay.onFolding && gameObj.transform.childCount == 1)
        {
            gameObj.GetComponent<BoxCollider2D>().isTrigger = true;
            if (gameObj.GetComponentInChildren<ChangeSprite>().state == 2)
            {
                gameObj.GetComponentInChildren<ChangeSprite>().state = 3;
            }

            transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }


    }

    void OnMouseDrag()     //act as onDrag
    {

        // Free dragging is allowed only before this piece attaches and while gameObj holds no
        // single child.
        if (!onCollider && gameObj.transform.childCount != 1)
        {
            gameObj.GetComponent<BoxCollider2D>().isTrigger = true;
            Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10);
            Vector3 mouseInGameWorld = Camera.main.ScreenToWorldPoint(mouse) + offset;
            gameObject.transform.position = mouseInGameWorld;
            if (!checkMove)
            {
                renderer.sortingLayerName = "Layer5";
            }
        }
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider == gameObj.GetComponent<BoxCollider2D>() && gameObj.transform.childCount != 1)
        {
            onCollider = false;
        }
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        // The one-child test keeps this from firing while a single piece is already attached.
        if (collider == gameObj.GetComponent<BoxCollider2D>() && gameObj.transform.childCount != 1)
        {
            onCollider = true;
            onStay = true;
            changeSprite.state = 1;
            animators.SetInteger("state", 1);
            reference.transform.position = new Vector3(-0.5f, reference.transform.position.y, reference.transform.position.z);
            transform.localScale = new Vector3(1, 1, 1);
            transform.position = new Vector3(-0.01295218f, -1.586432f, 0);
            // Parenting makes gameObj's child count 1, which moves this piece from free dragging
            // to the folding checks in Update and OnMouseDown.
            gameObject.transform.parent = gameObj.transform;
            // If the ClothesCollider item is sliding back while folding is on, the piece starts
            // directly in sprite state 3.
            if (clothes.checkMove && chay.onFolding)
            {
                changeSprite.state = 3;
            }
            AudioSource.PlayClipAtPoint(colliderSound, transform.position);
        }

        if (collider == endPosition.GetComponent<BoxCollider2D>() && gameObj.transform.childCount == 1)
        {
            GameObject obj = Instantiate(clothe, endPosition.transform.position, endPosition.transform.rotation) as GameObject;
            obj.transform.parent = endPosition.transform;

            clothes.transform.position = clothes.beginPosition;
            // Counts include the copy just parented. If endPosition starts empty, the 6th copy
            // gives 6, below 7, so a sound plays and the animator goes to state 2. The 7th copy
            // gives 7, so the animator goes to state 0. From the 8th copy on, the count exceeds 7,
            // so the particles play and Chay and reference are hidden.
            if (endPosition.transform.childCount < 7)
            {
                AudioSource.PlayClipAtPoint(colliderSound, transform.position);
                animators.SetInteger("state", 2);
                reference.transform.position = new Vector3(0, -1, reference.transform.position.z);
            }
            else
            {
                animators.SetInteger("state", 0);
            }
            if (endPosition.transform.childCount > 7)
            {
                particle1.Play();
                particle2.Play();
                chay1.SetActive(false);
                reference.SetActive(false);
            }
            Destroy(gameObject);
        }


    }
    void OnMouseUp()     //act as onDrop
    {
        
        // Every release restores gameObj's collider to solid; if the piece is not attached, it
        // then slides back to its start.
        gameObj.GetComponent<BoxCollider2D>().isTrigger = false;
        if (!onCollider && gameObj.transform.childCount != 1)
        {
            checkMove = true;
        }
    }
}
