/*
 * A hover button that grows to 1.2 scale on enter and returns to 1 on exit. A click quits the
 * application when yes is set; otherwise it deactivates the object two levels up, then resets the
 * scale.
 */
using UnityEngine;

public class YesNoController : MonoBehaviour {
	public	bool	yes;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void	OnMouseEnter()
	{
		transform.localScale = new Vector3 (1.2f, 1.2f, 1f);
	}

	void	OnMouseExit()
	{
		transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	void	OnMouseUpAsButton()
	{
		if(yes == true)
		{
			Yes();
		}
		else
		{
			No();	
		}
		transform.localScale = new Vector3 (1f, 1f, 1f);
	}

	void	Yes()
	{
        Application.Quit();
	}

	void	No()
	{
        transform.parent.parent.gameObject.SetActive(false);
	}
}
