using UnityEngine;

public class BackAudio : MonoBehaviour {

	AudioSource au;
	static int DestroyBackground;
	// Use this for initialization
	void Start () {
		au = GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {
		// An unset key reads 0, so music plays by default.
		if (PlayerPrefs.GetInt("SoundOnOff") == 0)
		{
			au.playOnAwake = true;
			// Calling Play every frame would restart the clip.
			if (!au.isPlaying)
			{
				au.Play();
			}
		}
		else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
		{
			au.playOnAwake = false;
			au.Stop();
		}

	}
}
