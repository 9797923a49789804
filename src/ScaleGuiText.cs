using UnityEngine;

public class ScaleGuiText : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
		// Scales the font by screen width over 800, e.g. a 1280-pixel screen gives 30 * 1280 / 800
		// = 48.
		guiText.fontSize = Mathf.RoundToInt (30 * Screen.width / 800f);
	}
}
