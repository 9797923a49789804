/*
 * A click sets this item's onTranslate, then clears the flag on the items of three containers,
 * which TranslateContainer reads to slide right or back. If one of those containers points back
 * here, the flag ends false.
 */
using UnityEngine;

public class SelectItem : MonoBehaviour
{
	public bool onTranslate;
	public TranslateContainer container1;
	public TranslateContainer container2;
	public TranslateContainer container3;
	void Start ()
	{
	}

	void Update ()
	{
	}

	void UpdateItems (Transform child)
	{
	}

	void OnMouseDown ()
	{
		onTranslate = true;
		container1.selectItem.onTranslate = false;
		container2.selectItem.onTranslate = false;
		container3.selectItem.onTranslate = false;
	}
}
