/*
 * Skirt version of the tap-to-apply item. A tap spawns a copy that moves toward gameObj and grows
 * each frame. When the copy comes within 0.5 units, it sets the skirt sprite index, plays the
 * ColliderParticle burst and a sound, and is destroyed.
 */
using UnityEngine;

public class ChangeSkirt : MonoBehaviour
{
    public ChangeSprite skirt;
    public ChangeSprite itemskirt;
    public ButtonUp btnUp;
    public ButtonDown btnDown;
    public int state;
    public GameObject gameObj;
    Vector3 startPosition;
    GameObject collider;
    public AudioClip choose;
    public AudioClip colliderSound;

    float comeBack = 5f;
    // Use this for initialization
    void Start()
    {
        collider = GameObject.Find("ColliderParticle");
        collider.particleSystem.Stop();
    }
    void Update()
    {
        // If both buttons report check in the same frame, btnDown wins because it is tested last.
        if (btnUp.check)
            itemskirt.state = 0;
        if (btnDown.check)
            itemskirt.state = 1;
        // The arrival test runs before the move step, and Destroy takes effect after this frame,
        // so the move below still runs once.
        if (gameObject.name.Contains("(Clone)") && Vector3.Distance(gameObject.transform.position, gameObj.transform.position) < 0.5f)
        {
            Destroy(gameObject);
            // For state 4, range 0 gives sprite 5 and range 1 gives sprite 11.
            if (itemskirt.state == 0)
                skirt.state = state + 1;
            else
                skirt.state = state + 7;
            collider.particleSystem.transform.position = gameObj.transform.position;
            collider.particleSystem.renderer.sortingLayerName = "Layer5";
            collider.particleSystem.renderer.sortingOrder = 10;
            collider.particleSystem.Play();
            AudioSource.PlayClipAtPoint(colliderSound, transform.position);
        }
        if (gameObject.name.Contains("(Clone)"))
        {
            renderer.sortingLayerName = "Layer5";
            transform.position = Vector3.MoveTowards(transform.position, gameObj.transform.position, comeBack * Time.deltaTime);
            transform.localScale += new Vector3(0.015f, 0.015f, 1f);
        }
    }

    void OnMouseDown()
    {
         AudioSource.PlayClipAtPoint(choose, transform.position);
        startPosition = transform.position;
        Instantiate(gameObject, transform.position, transform.rotation);
    }
}
