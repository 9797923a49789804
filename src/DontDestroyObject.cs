using UnityEngine;

public class DontDestroyObject : MonoBehaviour
{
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
		// Keeps this object when a new scene loads; each load of its own scene adds another copy.
		DontDestroyOnLoad(this);
	}

}
