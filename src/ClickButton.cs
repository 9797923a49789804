using UnityEngine;

/// <summary>
/// Toggles change.state between 1 and 0 while animators' "state" is not 1.
/// </summary>
public class ClickButton : MonoBehaviour 
{
    public ChangeAnimation change;
    public Animator animators;
    public bool onClick;
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (onClick)
            change.state = 1;
        else
            change.state = 0;
	}
    void OnMouseDown()
    {
        // Clicks are ignored while the animator's "state" is 1.
        if (animators.GetInteger("state") != 1)
            onClick = !onClick;
    }
}
