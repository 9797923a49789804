using UnityEngine;

public class ChangeAnimators : MonoBehaviour {
	Animator animators;


	// Use this for initialization
	void Start () {
		animators = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		  
	
	}

	/// <summary>
	/// Always sets state 1; the id passed in is not used.
	/// </summary>
	public void changeAnimations(int id){
		animators.SetInteger ("state", 1);
		}
	}
