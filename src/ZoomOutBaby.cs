/*
 * A click starts zooming baby out and stops ZoomInBaby. Each frame the scale shrinks by 0.02 and
 * the position rises by translate, which starts at zero and is 0.04 afterwards. From scale 2 it
 * takes about 50 frames and 1.96 units to reach the clamp at 1.
 */
using UnityEngine;

public class ZoomOutBaby : MonoBehaviour {
public bool onScale;
public GameObject baby;
public ZoomInBaby zoomIn;
private Vector3 startScale;
	private Vector3 translate;

void Start () {
		
}

void Update () 
{
		if(onScale)
		{
			baby.transform.localScale -= new Vector3 (0.02f, 0.02f, 0);
			baby.transform.position += translate;
			if(baby.transform.localScale.x <= 1)
		{
			baby.transform.localScale = new Vector3 (1, 1, 1);
			baby.transform.position -= new Vector3(0f, 0f, 0f);
			translate = new Vector3(0,0,0);
		}
			else
		{
			translate = new Vector3(0, 0.04f, 0);
		}
		}
}
	
	void OnMouseDown()
	{
		onScale = true;
		zoomIn.onScale = false;
	}
}
