/*
 * Plays one CitySoundEffects sound chosen from a building name and a true/false outcome, and
 * exposes the component through a static field that Awake fills.
 */
using UnityEngine;

public class SoundsMakerScript : MonoBehaviour {

	public static SoundsMakerScript sounds;
	// Use this for initialization
	void Awake ()
	{
		sounds = this;
	}

	/// <summary>
	/// Names must match one of six fixed strings exactly, including case. Any other name plays
	/// nothing, and at most one branch runs per call.
	/// </summary>
	public void SoundMaker (string building, bool result)
	{
		if(building == "Building1"){
			if(result)
			{
				CitySoundEffects.sound.MakeDoorCloseSound();
			}
			else
			{
				CitySoundEffects.sound.MakeHitSound();
			}
		}
		if(building == "Building2"){
			if(result)
			{
				CitySoundEffects.sound.MakeLazerSound();
			}
			else
			{
				CitySoundEffects.sound.MakeLazerSound();
			}
		}
		
		if(building == "Building3"){
			if(result)
			{
				CitySoundEffects.sound.MakeHitSound();
			}
			else
			{
				CitySoundEffects.sound.MakeMetalHitSound();
			}
		}
		if(building == "Building4"){
			if(result)
			{
				CitySoundEffects.sound.MakeBurnSound();
			}
			else
			{
				CitySoundEffects.sound.MakeDoorOpenSound();
			}
		}
		if(building == "Building5"){
			if(result)
			{
				CitySoundEffects.sound.MakeDuckSound();
			}
			else
			{
				CitySoundEffects.sound.MakeCatSound();
			}
		}
		if(building == "Sewer"){
			if(result)
			{
				CitySoundEffects.sound.MakeWaterSplashSound();
			}
			else
			{
				CitySoundEffects.sound.MakeWaterSound();
			}
		}
	}
}
