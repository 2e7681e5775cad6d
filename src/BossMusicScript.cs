using UnityEngine;

public class BossMusicScript : MonoBehaviour {

	public static BossMusicScript bossMusic;

	void Awake()
	{
		bossMusic = this;
		// The object survives scene loads. Outside the City scene, only this component is
		// disabled.
		DontDestroyOnLoad(gameObject);
	}

	// Update is called once per frame
	void Update () 
	{
		if(Application.loadedLevelName != "City")
		{
			bossMusic.enabled = false;
		}
	}
}
