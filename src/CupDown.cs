/*
 * Plays a timed cup sequence on click, allowed only when animator 0 is in state 1 and animators 2
 * and 3 are in state 0. While onChange is set, Update holds animator 0 at state 2 and counts
 * frames. From frame 10 animator 1 goes to state 1, and from frame 140 back to 0. At frame 150 the
 * sound stops and the sprite and animator 0 return to 0, and at frame 151 the counter and flag
 * clear.
 */
using UnityEngine;

public class CupDown : MonoBehaviour {

	public ChangeSprite changeThis;
	public Animator[] animators;
	bool onChange;
	public bool onExist;
	Animator animatorRefer;
	public GameObject reference;

	int time;
	public AudioClip choose;
	
	AudioSource aSource;
	// Use this for initialization
	void Start () 
	{
		animatorRefer = reference.GetComponent<Animator>();
		aSource = gameObject.AddComponent<AudioSource>();
		aSource.Stop ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(onChange)
		{
						reference.transform.position = new Vector3 (0.5f, -0.1f, reference.transform.position.z);
						changeState0 (2);
						changeThis.state = 2;
						time ++;
		}
		if(time >= 10)
		{
			changeState1 (1);
		}
		
		if(time >= 140)
		{
			changeState1 (0);
		}
		if(time >= 150)
		{
			aSource.Stop();
			changeThis.state = 0;
			changeState0 (0);	
		}
		if(time >= 151)
		{
			time = 0;
			onChange = false;
		}
	}
	public void changeState0(int id)
	{
				animators [0].SetInteger ("state", id);
	}
	public void changeState1(int id)
	{
		animators[1].SetInteger("state",id);
	}
	void OnMouseDown(){
		if (animators[0].GetInteger("state") == 1 && animators[2].GetInteger("state") == 0 && animators[3].GetInteger("state") == 0) {
						onChange = true;
						aSource.clip = choose;
						aSource.Play ();
						changeThis.state = 1;
						onExist = true;
						
		
				}
		
	}
}
