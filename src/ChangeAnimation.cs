using UnityEngine;

public class ChangeAnimation : MonoBehaviour {
	Animator animators;
	public int state;
	// Use this for initialization
	void Start () {
		animators = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The Inspector state is sent to the animator every frame, so changes show at once.
		changeState (state);
	}

	public void changeState(int id){
		animators.SetInteger("state",id);
	}
	}
