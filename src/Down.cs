/*
 * Switches the item selector on click. changeContainer1 becomes the only one of the three
 * ChangeContainers with onMove set, and onTranslate is cleared on the selectItem of all eleven
 * TranslateContainers.
 */
using UnityEngine;

public class Down : MonoBehaviour
{
    public ChangeContainer changeContainer1;
    public ChangeContainer changeContainer2;
    public ChangeContainer changeContainer3;
     public TranslateContainer container1;
    public TranslateContainer container2;
    public TranslateContainer container3;
    public TranslateContainer container4;
    public TranslateContainer container5;
    public TranslateContainer container6;
    public TranslateContainer container7;
    public TranslateContainer container8;
    public TranslateContainer container9;
    public TranslateContainer container10;
    public TranslateContainer container11;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnMouseDown()
    {
        // All three flags are written, so any other container that was moving stops, whatever the
        // previous state.
        changeContainer1.onMove = true;
        changeContainer2.onMove = false;
        changeContainer3.onMove = false;
        Debug.Log(changeContainer1.onMove + "  " + changeContainer2.onMove);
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
