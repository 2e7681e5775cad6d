using UnityEngine;

/// <summary>
/// Persistent menu music; only the first instance survives scene loads.
/// </summary>
public class MusicScript : MonoBehaviour 
{
	public static MusicScript music;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);					// make this game object not destroy when load another scene
		
		if (music == null) 		// if the class does not exist
			music = this;			// the instance class point to this instance class
		else 						// if the class exist
			Destroy(gameObject);	// destroy the game object
	}

	void Update()
	{
		// Muting sets volume to 0 rather than stopping playback, so the track keeps its place.
		if(GlobalController.global.globalVariables.musicEnabled)
		{
			GetComponent<AudioSource>().volume = 1;
		}
		else
		{
			GetComponent<AudioSource>().volume = 0;
		}
	}
}
