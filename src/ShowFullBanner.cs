using UnityEngine;

/// <summary>
/// Full-screen ad step; nextScreen loads the scene held in Loading.name.
/// </summary>
public class ShowFullBanner : MonoBehaviour
{
	private GameManager gm;
	public static string name;
	public GameObject gameObj;
	// Use this for initialization
	void Start ()
	{
		gm = FindObjectOfType<GameManager> ();
		gameObj.transform.renderer.sortingLayerName = "Layer5";
		// Hides the banner when the scene starts.
		gm.HideBanner ();
	}

	void Update ()
	{
	}

	public void showFull ()
	{
		gm.ShowInterStitial ();
	}

	public void nextScreen ()
	{
		Destroy (gameObj);
		Application.LoadLevel (Loading.name);
	}
}
