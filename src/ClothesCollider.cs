/*
 * Makes an item that can be grabbed and dragged only while it has exactly one child and the linked
 * chay reports onFolding. Released away from gameObj's box collider, it slides back to
 * beginPosition at 30 units per second; entering that collider stops the slide. When it has no
 * children left, it clears onFolding on chay.
 */
using UnityEngine;

public class ClothesCollider: MonoBehaviour
{

    private Vector3 offset;
    public Vector3 beginPosition;
    public bool checkMove;

    public bool onCollider;
    public bool onStay;

    public GameObject reference;
    private Animator animators;
    public MoveAndTouchChay chay;

    public GameObject gameObj;

    float comeBack = 30f;

    // Use this for initialization
    void Start()
    {
        animators = reference.GetComponentInChildren<Animator>();
        // Public because ClothesOnLine snaps this object back to beginPosition.
        beginPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (checkMove)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
            // MoveTowards lands exactly on the target once it is within one step, so this equality
            // does end the slide.
            if (gameObject.transform.position == beginPosition)
            {
                checkMove = false;
            }
        }
        if (gameObject.transform.childCount == 0)
        {
            chay.onFolding = false;
        }
    }
    void OnMouseDown()    //act as onPress
    {

        if (transform.childCount == 1 && chay.onFolding)
        {
            reference.transform.position = new Vector3(4, 0, reference.transform.position.z);
            // offset is the object's position minus the pointer's world position. OnMouseDrag adds
            // it back, so the item keeps its grab point instead of jumping.
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10));
            checkMove = false;
            animators.SetInteger("state", 1);
        }


    }

    void OnMouseDrag()     //act as onDrag
    {
        if (transform.childCount == 1 && chay.onFolding)
        {
            // Dragging advances the child's sprite from state 2 to state 3.
            if (GetComponentInChildren<ChangeSprite>().state == 2)
            {
                GetComponentInChildren<ChangeSprite>().state = 3;
            }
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
            checkMove = false;

        }


    }
    void OnMouseUp()     //act as onDrop
    {

        if (!onCollider)
        {
            checkMove = true;
        }
    }
}
