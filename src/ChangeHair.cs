/*
 * Lets the player tap a hair item to apply it. The tap spawns a copy, and the copy flies toward
 * gameObj while growing. On arrival it sets the hair sprite index, plays the ColliderParticle
 * burst and a sound, and removes itself. The up and down buttons choose which of two index ranges
 * is used.
 */
using UnityEngine;

public class ChangeHair : MonoBehaviour
{
    public  ChangeSprite hair;
    public  ChangeSprite itemHair;
    public ButtonUp btnUp;
    public ButtonDown btnDown;
    public int state;
    public GameObject gameObj;
    private Vector3 startPosition;
    private GameObject collider;

    public AudioClip choose;
    public AudioClip colliderSound;

    float comeBack = 5f;
	// Use this for initialization
	void Start ()
    {
        collider = GameObject.Find("ColliderParticle");
        collider.particleSystem.Stop();
        
	}
    void Update()
    {
        if (btnUp.check)
            itemHair.state = 0;
        if (btnDown.check)
            itemHair.state = 1;

        // Only copies have "(Clone)" in their name, so the tapped original stays in place as the
        // menu item.
        if (gameObject.name.Contains("(Clone)"))
        {
            renderer.sortingLayerName = "Layer5";
            transform.position = Vector3.MoveTowards(transform.position, gameObj.transform.position, comeBack * Time.deltaTime);
            transform.localScale += new Vector3(0.015f, 0.015f, 1f);
        }
        if (gameObject.name.Contains("(Clone)") && Vector3.Distance(gameObject.transform.position, gameObj.transform.position) < 0.5f)
        {
            Destroy(gameObject);
            // Range 0 gives state+1 and range 1 gives state+7; for state 2 that is sprite 3 or
            // sprite 9.
            if (itemHair.state == 0)
                hair.state = state+1;
            else
                hair.state = state+7;
            collider.particleSystem.transform.position = gameObj.transform.position;
            collider.particleSystem.renderer.sortingLayerName = "Layer5";
            collider.particleSystem.renderer.sortingOrder = 10;
            collider.particleSystem.Play();
            AudioSource.PlayClipAtPoint(colliderSound, transform.position);
        }
    }

    void OnMouseDown()
    {
        AudioSource.PlayClipAtPoint(choose, transform.position);
        startPosition = transform.position;
        // The copy carries this script too, so its own Update drives the flight.
        Instantiate(gameObject, transform.position, transform.rotation);
    }
}
