using UnityEngine;

public class BossMusicScript : MonoBehaviour {

	public static BossMusicScript bossMusic;

	void Awake()
	{
		bossMusic = this;
		// The object survives scene loads. Outside the City scene it is destroyed, music and all.
		DontDestroyOnLoad(gameObject);
	}

	// Update is called once per frame
	void Update () 
	{
		if(Application.loadedLevelName != "City")
		{
			Destroy(gameObject);
		}
	}
}
