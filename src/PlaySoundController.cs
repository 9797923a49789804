/*
 * Plays source only while PlayerPrefs Sound reads 0, which includes an unset key. Play and Stop
 * act at once; setting isNowPlay makes Update play the source after time seconds, then clear the
 * flag and the timer.
 */
using UnityEngine;

public class PlaySoundController : MonoBehaviour {
	public AudioSource source;
	public	bool	isNowPlay=false;
	public	float  time = 0;
	float sec = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isNowPlay==true)
		{
			sec += Time.deltaTime;
			if(sec >= time)
			{

				if(PlayerPrefs.GetInt("Sound") == 0)
					source.Play();
				
				isNowPlay=false;
				sec = 0;
			}
		}
	}
	public	void	Play()
	{
		if(PlayerPrefs.GetInt("Sound") == 0)
			source.Play();
	}
	
	public	void	Stop()
	{
		
		if(PlayerPrefs.GetInt("Sound") == 0)
			source.Stop();
	}
}
