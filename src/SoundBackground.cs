/*
 * Keeps one background music object alive across scene loads. Start plays source if PlayerPrefs
 * Sound is 0. Update then plays the attached audio when Sound is 0 and pauses it when Sound is 1,
 * using checkPlay so each change acts only once; other values change nothing.
 */
using UnityEngine;

public class SoundBackground : MonoBehaviour {
	public AudioSource source;
    bool checkPlay;
	// Use this for initialization
	void Awake () {
        DontDestroyOnLoad(gameObject);
	}
	void Start () {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            source.Play();
        }
	}
	
	// Update is called once per frame
	void Update () {
	    if(PlayerPrefs.GetInt("Sound") == 0 && checkPlay == false)
        {
            if (audio != null)
            {
                audio.Play();
            }
            checkPlay = true;
        }
        if (PlayerPrefs.GetInt("Sound") == 1 && checkPlay == true)
        {
            if (audio != null)
            {
                audio.Pause();
            }
            checkPlay = false;
        }
	}
}
