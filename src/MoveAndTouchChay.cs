/*
 * Makes a draggable object that springs back to its start whenever it is not latched. It latches
 * on touching gameObj's box collider while gameObj has exactly one child and folding has not
 * started. On latching it hides its sprite, plays particles and a sound, and switches both
 * animators. After 150 latched frames it sets onFolding, which other scripts read to allow
 * folding, and unlatches so it returns home.
 */
using UnityEngine;

public class MoveAndTouchChay : MonoBehaviour
{
    private Animator animators;
    private Vector3 offset;
    public Vector3 beginPosition;
    public bool checkMove;
    public bool onCollider;
    public GameObject gameObj;
    public GameObject reference;
    int count;
    public ParticleSystem particleCollider;
    public Animator animatorThis;
    public bool onFolding;

    public AudioClip myS;

    public float comeBack = 30f;
    // Use this for initialization
    void Start()
    {
        // The burst stays stopped until a latch; sorting on Layer5 with order 10 draws it above
        // the items.
        particleCollider.Stop();
        particleCollider.renderer.sortingLayerName = "Layer5";
        particleCollider.renderer.sortingOrder = 10;
        beginPosition = transform.position;
        animators = reference.GetComponentInChildren<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Unless the object is latched, checkMove is set again every frame, so the return step
        // runs on every unlatched frame.
        if (!onCollider)
        {
            checkMove = true;
        }
        if (checkMove)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, beginPosition, comeBack * Time.deltaTime);
            if (gameObject.transform.position == beginPosition)
            {
                checkMove = false;
            }
        }
        if(onCollider)
        {
            count++;
        }else
        {
            foreach( Transform child in transform)
            {
                child.transform.position = new Vector3(0,0,0);
            }
        }
        // count rises once per latched frame, so at 60 fps the latch lasts about 2.5 seconds
        // before onFolding is set and the object is sent home.
        if(count >= 150)
        {
            onFolding = true;
            animatorThis.SetInteger("state",0);
            onCollider = false;
            checkMove = true;
            count = 0;
        }
        // count is 0 whenever no latch is running, which re-shows the sprite hidden on latching.
        if(count == 0)
        {
            renderer.enabled = true;    
        }
    }
    void OnMouseDown()    //act as onPress
    {
        if (!onCollider)
        {
            reference.transform.position = new Vector3(1.5f, 0, reference.transform.position.z);
            offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10));
            checkMove = false;
            animators.SetInteger("state", 1);
        }
    }

    void OnMouseDrag()     //act as onDrag
    {
        if (!onCollider)
        {
            animators.SetInteger("state", 1);
            reference.transform.position = new Vector3(1.5f, 0, reference.transform.position.z);
            Vector3 mouse = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -10);
            Vector3 mouseInGameWorld = Camera.main.ScreenToWorldPoint(mouse) + offset;
            gameObject.transform.position = mouseInGameWorld;

            if (!checkMove)
            {
                renderer.sortingLayerName = "Layer5";
                renderer.sortingOrder = 10;
            }
        }
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        // This script never clears onFolding, so after the first latch no further latch happens
        // unless another script resets it, as ClothesCollider does on its linked chay.
        if (collider == gameObj.GetComponent<BoxCollider2D>() && gameObj.transform.childCount == 1 && !onFolding)
        {
            onCollider = true;
            particleCollider.Play();
            animators.SetInteger("state", 0);
            animatorThis.SetInteger("state", 1);
            renderer.enabled = false;
            AudioSource.PlayClipAtPoint(myS, transform.position);
        }

    }

}
