/*
 * A click spawns a copy of this object; the copy, marked by "(Clone)" in its name, moves toward
 * gameObj at 5 units per second while growing each frame, and within 0.5 units destroys itself,
 * sets clothes.state to state + 1 and plays the ColliderParticle burst at the target.
 */
using UnityEngine;

public class ChangeClothes : MonoBehaviour {

	public ChangeSprite clothes;
	public int state;

	public GameObject gameObj;
	private Vector3 startPosition;
	private float comeBack = 5f;
	private GameObject collider;


	void Start () {
		collider = GameObject.Find ("ColliderParticle");
		collider.particleSystem.Stop ();
	}
	
	void Update () {
		if (name.Contains ("(Clone)")) {
			renderer.sortingLayerName = "Layer5";
			transform.position = Vector3.MoveTowards(transform.position,gameObj.transform.position,comeBack *Time.deltaTime);
			transform.localScale += new Vector3(0.015f,0.015f,1f);
		}
		if (name.Contains ("(Clone)") && Vector3.Distance (gameObject.transform.position, gameObj.transform.position) < 0.5f) {
			Destroy(this.gameObject);
			clothes.state = state + 1;
			collider.particleSystem.transform.position = gameObj.transform.position;
			collider.particleSystem.renderer.sortingLayerName = "Layer5";
			collider.particleSystem.renderer.sortingOrder = 10;
			collider.particleSystem.Play();
		}
	}

	void OnMouseDown(){
		startPosition = transform.position;
		Instantiate (gameObject, transform.position, transform.rotation);
	
	}
}
