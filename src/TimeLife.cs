using UnityEngine;

/// <summary>
/// Destroys itself after time seconds, or 1.5 seconds when time is 0.
/// </summary>
public class TimeLife : MonoBehaviour {
	public	float	time;
	void Start () {
		if(time == 0)
		{
			Invoke("Broken", 1.5f);
		}
		else
		{
			Invoke("Broken", time);
		}
	}

	// Update is called once per frame
	void Update () {

	}
	void	Broken()
	{
		Destroy(gameObject);
	}
}
