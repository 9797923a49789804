using UnityEngine;

/// <summary>
/// Turns on changeContainer's onMove once at start.
/// </summary>
public class CreateSelectItem : MonoBehaviour 
{
    public ChangeContainer changeContainer;
	// Use this for initialization
	void Start () 
    {
        changeContainer.onMove = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
