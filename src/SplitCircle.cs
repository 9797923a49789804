/*
 * Puts the bubble object's renderer on sorting layer Layer5 once, at start.
 */
using UnityEngine;

public class SplitCircle : MonoBehaviour
{
	public GameObject bubble;
	void Awake ()
	{
	}

	void Start ()
	{
		bubble.renderer.sortingLayerName = "Layer5";
	}

	void Update ()
	{
	}
}
