/*
 * A click makes the first ChangeContainer the moving one and turns the other two off. It then
 * clears onTranslate on the selectors of all eleven containers, so each container slides back
 * toward x = -7.
 */
using UnityEngine;

public class Up : MonoBehaviour {

public	ChangeContainer changeContainer1;
public	ChangeContainer changeContainer2;
public	ChangeContainer changeContainer3;
public	TranslateContainer container1;
public	TranslateContainer container2;
public	TranslateContainer container3;
public	TranslateContainer container4;
public	TranslateContainer container5;
public	TranslateContainer container6;
public	TranslateContainer container7;
public	TranslateContainer container8;
public	TranslateContainer container9;
public	TranslateContainer container10;
public	TranslateContainer container11;




void Start () {
			
}

void Update () {
	
}





	
	void OnMouseDown()
	{
		changeContainer1.onMove = true;
		changeContainer2.onMove = false;
		changeContainer3.onMove = false;
		Debug.Log (changeContainer1.onMove + "  " + changeContainer2.onMove);
		// changeContainer2.onMove was set false just above, so this branch runs on every click.
		if (changeContainer2.onMove == false) 
		{
			// Each of the eleven containers needs its selectItem assigned.
			container1.selectItem.onTranslate = false;
			container2.selectItem.onTranslate = false;
			container3.selectItem.onTranslate = false;
			container4.selectItem.onTranslate = false;
			container5.selectItem.onTranslate = false;
			container6.selectItem.onTranslate = false;
			container7.selectItem.onTranslate = false;
			container8.selectItem.onTranslate = false;
			container9.selectItem.onTranslate = false;
			container10.selectItem.onTranslate = false;
			container11.selectItem.onTranslate = false;
		}
	}
}
