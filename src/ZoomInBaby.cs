/*
 * A click starts zooming baby in and stops ZoomOutBaby. Each frame the scale grows by 0.02 and the
 * position drops by translate, which is zero on the first frame and 0.04 afterwards. From scale 1
 * it takes about 50 frames and 1.96 units to reach the clamp at 2.
 */
using UnityEngine;

public class ZoomInBaby : MonoBehaviour {
public GameObject baby;
public ZoomOutBaby zoomOut;
public	bool onScale;
private Vector3 startScale;
	private Vector3 translate;

void Start () {
			
}

void Update () 
{
		if (onScale) 
		{
			baby.transform.position -= translate;
			baby.transform.localScale += new Vector3 (0.02f, 0.02f, 0);
			if (baby.transform.localScale.x >= 2) 
			{
				baby.transform.localScale = new Vector3 (2f, 2f, 1);
				baby.transform.position -= new Vector3 (0f, 0f, 0f);
				translate = new Vector3 (0, 0, 0);
			} else {
				translate = new Vector3 (0, 0.04f, 0);
			}
		}
}
	
	void OnMouseDown()
	{
		onScale = true;
		zoomOut.onScale = false;
	}
}
