/*
 * Keeps one music player across scene loads, destroying later copies, and each frame sets its
 * volume to 1 or 0 from the global musicEnabled setting.
 */
using UnityEngine;

public class ArcadeMusicScript : MonoBehaviour {

	public static ArcadeMusicScript music;
	
	void Awake () {
		DontDestroyOnLoad (gameObject);
		if (music == null) {
			music = this;
		}else{
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
		if (GlobalController.global.globalVariables.musicEnabled) {
			GetComponent<AudioSource>().volume = 1f;
		}else{
			GetComponent<AudioSource>().volume = 0f;
		}
	}
}
