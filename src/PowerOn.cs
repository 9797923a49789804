/*
 * Runs a wash cycle timed in frames for whichever of two MoveThing loads is on the target. A click
 * starts it only if animators[0] and animators[3] are not in state 1, cupDown.onExist is true and
 * a load is on the target. Update then counts frames, plays the powder effect, drives the
 * animators and counts guiTexts down from 12 to 00. At 600 frames it marks the load finished,
 * clears cupDown.onExist and moves the marker. The counter returns to 0, clearing both loads'
 * onCollider, only once animators[3] is in state 1.
 */
using UnityEngine;

public class PowerOn : MonoBehaviour 
{
	public Animator[] animators;
	public ParticleSystem washingPowder;
	private Animator animatorRefer;
	public GameObject reference;
	public float xPosition;
	public float yPosition;
	private bool onChange;
	public MoveThing[] moveThings;
	public GUIText guiTexts;
	public CupDown cupDown;
	public AudioClip choose;
	public AudioClip colliderSound;
	private AudioSource aSource;
	private int time;

	// Use this for initialization
	void Awake ()
	{
		washingPowder.Stop ();
	}
	void Start () 
	{
		animatorRefer = reference.GetComponentInChildren<Animator> ();
		aSource = gameObject.GetComponent<AudioSource>();
		aSource.Stop ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (onChange == true) 
		{
			time ++;
			changeState0 (1);
			animatorRefer.SetInteger("state", 0);
			washingPowder.renderer.sortingLayerName = "Layer1";
			washingPowder.renderer.sortingOrder = 10;
			washingPowder.Play();
			// moveThings[0] takes priority if both loads are on the target.
			if(moveThings[0].onCollider == true)
			{
				changeState1(1);
			}
			else if(moveThings[1].onCollider == true)
			{
				changeState2(1);
			}
		}
		// Each label is set on one exact frame count and stays until the next one, e.g. frame 50
		// shows 11. At 60 frames per second, each step lasts about 0.83 seconds.
		if(time == 1)
		{
			guiTexts.text = "12";
		}
		else if (time == 50)
		{
			guiTexts.text = "11";
		}
		else if (time == 100)
		{
			guiTexts.text = "10";
		}
		else if (time == 150)
		{
			guiTexts.text = "09";
		}
		else if (time == 200)
		{
			guiTexts.text = "08";
		}
		else if (time == 250)
		{
			guiTexts.text = "07";
		}
		else if (time == 300)
		{
			guiTexts.text = "06";
		}
		else if (time == 350)
		{
			guiTexts.text = "05";
		}
		else if (time == 400)
		{
			guiTexts.text = "04";
		}
		else if (time == 450)
		{
			guiTexts.text = "03";
		}
		else if (time == 500)
		{
			guiTexts.text = "02";
		}
		else if (time == 550)
		{
			guiTexts.text = "01";
		}
		else if (time == 600)
		{
			guiTexts.text = "00";
		}
		if(time >= 600)
		{
			changeState0 (0);
			washingPowder.Stop();
			if(moveThings[0].onCollider == true)
			{
				changeState1(0);
				moveThings[0].checkFinish = true;
			}
			else if(moveThings[1].onCollider == true)
			{
				changeState2(0);
				moveThings[1].checkFinish = true;
			}
			cupDown.onExist = false;
			animatorRefer.SetInteger("state", 1);
			reference.transform.position = new Vector3
				(xPosition, yPosition, reference.transform.position.z);
			aSource.Stop();
		}
		// Clearing onChange freezes time at 601, so the end-of-cycle block above repeats every
		// frame until animators[3] is in state 1.
		if(time >= 601)
		{
			onChange = false;
			if(animators[3].GetInteger("state") == 1)
			{
				time = 0;
				moveThings[0].onCollider = false;
				moveThings[1].onCollider = false;	
			}
		}
	}
	public void changeState0(int id)
	{
		animators [0].SetInteger ("state", id);
	}
	
	public void changeState1(int id)
	{
		animators [1].SetInteger ("state", id);
	}
	
	public void changeState2(int id)
	{
		animators [2].SetInteger ("state", id);
	}
	
	void OnMouseDown()
	{
		if(animators[0].GetInteger("state") != 1 && animators[3].GetInteger("state") != 1 
		   && cupDown.onExist == true)
		{
			if(moveThings[0].onCollider == true || moveThings[1].onCollider == true)
			{
				onChange = true;
				animatorRefer.SetInteger("state", 0);
				AudioSource.PlayClipAtPoint(colliderSound, transform.position);
				aSource.Play();
			}
		}
	}
}
