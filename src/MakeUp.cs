using UnityEngine;

public class MakeUp : MonoBehaviour
{
    public ChangeSprite clothes;
    public int state;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    /// <summary>
    /// Sprite index is offset by one from state.
    /// </summary>
    void OnMouseDown()
    {
        clothes.state = state + 1;
    }
}
