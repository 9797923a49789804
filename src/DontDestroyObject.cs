using UnityEngine;
using System.Collections.Generic;

public class DontDestroyObject : MonoBehaviour
{
	// The kept object of each name.
	static Dictionary<string, GameObject> kept = new Dictionary<string, GameObject> ();

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}


	void Awake()
	{
		// Keeps this object when a new scene loads; the copy that a later load of its own scene
		// brings is removed, so one of each name stays.
		if (kept.ContainsKey (name) && kept [name] != null) {
			Destroy (gameObject);
			return;
		}
		kept [name] = gameObject;
		DontDestroyOnLoad(this);
	}

}
