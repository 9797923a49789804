using UnityEngine;

public class CameraFollow : MonoBehaviour {

	public	GameObject action;
	bool checkPlay;
	/// <summary>
	/// Aspect fixed at 80/48 (1.667), so the view keeps the same proportions on any screen.
	/// </summary>
	public	float	scalesize = 80/48f;



	// Use this for initialization
	void Start () {
		Camera.main.aspect = scalesize;
	}
	
	// Update is called once per frame
	void Update () {
			// Escape or the Android back key toggles the action object, for example a pause panel.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
			if(action != null)
				{
				if(action.activeSelf == true)
					{
					action.SetActive(false);
					}
				else
					{
					action.SetActive(true);
					}
				}
			}
	}
}
