/*
 * Runs a short water cycle counted in frames after a click. The click plays choose, plays
 * colliderSound on an AudioSource added in Start, and moves and rescales the reference marker.
 * Update then holds animators[0], animators[2] and changeOver in state 1 while counting time.
 * animators[1] is on from frame 40 to 139; the cycle ends at 150 and resets at 151, about 2.5
 * seconds at 60 frames per second.
 */
using UnityEngine;

public class WashingWater : MonoBehaviour
{
	public ChangeSprite changeOver;
	public Animator[] animators;
	private Animator animatorRefer;
	public GameObject reference;
	public float xPosition;
	public float yPosition;
	private bool onChange;
	public AudioClip choose;
	public AudioClip colliderSound;
	private AudioSource aSource;
	private int time;
	// Use this for initialization
	void Start ()
	{
		aSource = gameObject.AddComponent<AudioSource>();
		aSource.Stop ();
		animatorRefer = reference.GetComponent<Animator>();
	}
	// Update is called once per frame
	void Update ()
	{
		if (onChange == true) {
			changeState0 (1);
			time ++;
			changeOver.state = 1;
			changeState2 (1);
		}
		if (time >= 40) {
			changeState1 (1);
		}
		// From frame 140 both checks pass each frame, so animators[1] is set to 1 and then
		// overwritten with 0.
		if (time >= 140) {
			changeState1 (0);
		}
		if (time >= 150) {
			changeOver.state = 0;
			changeState0 (0);
			aSource.Stop();
		}
		if (time >= 151) {
			time = 0;
			onChange = false;	
		}
	}

	public void changeState0 (int id)
	{
		animators [0].SetInteger ("state", id);
	}

	public void changeState1 (int id)
	{
		animators [1].SetInteger ("state", id);
	}

	public void changeState2 (int id)
	{
		animators [2].SetInteger ("state", id);
	}

	void OnMouseDown ()
	{
		AudioSource.PlayClipAtPoint(choose, transform.position);
		// A click during a running cycle does not reset time, so the cycle carries on from its
		// current frame.
		onChange = true;
		aSource.clip = colliderSound;
		aSource.Play ();
		reference.transform.position = new Vector3 
			(xPosition, yPosition, reference.transform.position.z);
		reference.transform.localScale = new Vector3 (1, 1, 90);
	}

	void OnMouseUp ()
	{
	}
}
