/*
 * Slides this object along its local x axis at 4 units per second: right while
 * selectItem.onTranslate is set, left otherwise. World x is then clamped between -7 and -2, so a
 * full run from -7 takes about 1.25 seconds.
 */
using UnityEngine;

public class TranslateContainer : MonoBehaviour
{
	Vector3 translate;
	public SelectItem selectItem;
	// Use this for initialization
	void Start ()
	{
		translate = new Vector3 (4f, 0, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (selectItem.onTranslate) {
			transform.Translate (translate * Time.deltaTime);
		} else {
			transform.Translate (-translate * Time.deltaTime);
		}
		if (transform.position.x >= -2)
			transform.position = new Vector3 (-2f, transform.position.y, transform.position.z);
		if (transform.position.x <= -7)
			transform.position = new Vector3 (-7f, transform.position.y, transform.position.z);
	}
}
