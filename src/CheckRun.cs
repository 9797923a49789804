using UnityEngine;

/// <summary>
/// Shows the terms intro until CheckTermsOfUse is non-zero, and then skips it.
/// </summary>
public class CheckRun : MonoBehaviour {
	public	GameObject	intro;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("CheckTermsOfUse", 0) != 0)
		{
			this.intro.SetActive(false);
		}
		else
		{
			// Deactivates itself so the main content stays hidden behind the intro.
			gameObject.SetActive(false);
			this.intro.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
