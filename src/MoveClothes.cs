/*
 * Drag-and-drop dressing item. Pressing it moves the reference object's x to xPosition and puts
 * both the reference and contruction animators in state 1. Dragging follows the pointer. Releasing
 * over gameObj's box collider drops a copy of the clothes prefab as a child of gameObj and
 * destroys this item. Releasing elsewhere makes Update slide it back to its start at comeBack
 * units per second under layerName. Once the Nana object has more than six children, contruction's
 * animator state changes and contruction follows this item's height.
 */
using UnityEngine;

public class MoveClothes : MonoBehaviour
{
    private Vector3 offset;
    private Vector3 beginPosition;
    public bool checkMove;

    public bool onCollider;

    public GameObject gameObj;
    public GameObject reference;
    public GameObject contruction;
    public GameObject clothes;
    public string layerName;


    private Animator animators;
    private Animator contructor;

    public AudioClip choose;
    public AudioClip colliderSound;
    public float xPosition;
    GameObject nana;

    public float comeBack = 30f;
    // Use this for initialization
    void Start()
    {
        beginPosition = transform.position;
        animators = reference.GetComponentInChildren<Animator>();
        contructor = contruction.GetComponentInChildren<Animator>();
        // Needs an object named Nana; its child count is read every frame and on each drop.
        nana = GameObject.Find("Nana");

    }

    // Update is called once per frame
    void Update()
    {
        // Once Nana holds seven or more children, contruction's y tracks this item every frame.
        if(nana.transform.childCount >6 && gameObject != null)
        {
            contruction.transform.position = new Vector3(contruction.transform.position.x,transform.position.y,contruction.transform.position.z);    
        }
        if (checkMove)
        {
            renderer.sortingLayerName = layerName;
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
            if (gameObject.transform.position == beginPosition)
            {
                checkMove = false;
            }
        }
    }
    void OnMouseDown()    //act as onPress
    {
        reference.transform.position = new Vector3(xPosition, reference.transform.position.y, reference.transform.position.z);
        // offset keeps the grab point: OnMouseDrag adds it back to the pointer's world position.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10));
        checkMove = false;
        animators.SetInteger("state", 1);
        contructor.SetInteger("state", 1);
        AudioSource.PlayClipAtPoint(choose, transform.position);
    }

    void OnMouseDrag()     //act as onDrag
    {
        Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10);
        Vector3 mouseInGameWorld = Camera.main.ScreenToWorldPoint(mouse) + offset;
        gameObject.transform.position = mouseInGameWorld;

        if (!checkMove)
        {
            renderer.sortingLayerName = "Layer5";
            renderer.sortingOrder = 10;
        }
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider == gameObj.GetComponent<BoxCollider2D>())
        {
            onCollider = false;
        }
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider == gameObj.GetComponent<BoxCollider2D>())
        {
            onCollider = true;

        }


    }
    void OnMouseUp()     //act as onDrop
    {
        // onCollider comes from the trigger callbacks, so a drop counts only while the item
        // overlaps gameObj's box collider.
        if (onCollider)
        {
			
             AudioSource.PlayClipAtPoint(colliderSound, transform.position);
            animators.SetInteger("state", 0);
            GameObject obj = Instantiate(clothes, gameObj.transform.position, gameObj.transform.rotation) as GameObject;
            obj.transform.parent = gameObj.transform;
            // More than six children sends contruction to state 0, for example with 7; with 6 or
            // fewer it stays at state 1.
            if (nana.transform.childCount > 6)
            {
                contructor.SetInteger("state",0);
            }
            else
            {
                contructor.SetInteger("state",1);
            }
            Destroy(gameObject);
            renderer.sortingLayerName = "Layer4";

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
