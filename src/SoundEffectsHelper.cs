/*
 * Plays button and page-turn clips as one-shot sounds at this object's position, reached through a
 * static Instance. Each Awake overwrites Instance and logs an error if one was already set.
 */
using UnityEngine;
public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;
	public AudioClip buttonSound;
	public AudioClip turnPageSound;

	void Awake()
	{
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SoundEffectsHelper!");
		}
		
		Instance = this;
	}
	
	public void MakeButtonSound()
	{
		MakeSound(buttonSound);
	}
	
	public void MakeTurnPageSound()
	{
		MakeSound(turnPageSound);
	}
	
	private void MakeSound(AudioClip originalClip)
	{
		// When sounds are off, the clip still plays, at volume 0.
		if(GlobalController.global.globalVariables.soundsEnabled)
			AudioSource.PlayClipAtPoint(originalClip, transform.position, 1f);
		else
			AudioSource.PlayClipAtPoint(originalClip, transform.position, 0f);
	}
}
