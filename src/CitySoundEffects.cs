/*
 * Keeps one shared sound player reachable through the static sound field. Each public method
 * passes its own clip to MakeSound, which plays it once at this object's position. The sounds
 * setting in GlobalController picks full or zero volume.
 */
using UnityEngine;

public class CitySoundEffects : MonoBehaviour {

	//SOUND INSTANCE
	public static CitySoundEffects sound;
	
	//SOUNDS
	public AudioClip burnSound;
	public AudioClip catSound;
	public AudioClip changeSideSound;
	public AudioClip coffeeTranceSound;
	public AudioClip doorCloseSound;
	public AudioClip doorOpenSound;
	public AudioClip duckSound;
	public AudioClip hitSound;
	public AudioClip lazerSound;
	public AudioClip metalHitSound;
	public AudioClip sodaOpenSound;
	public AudioClip waterSplashSound;
	public AudioClip waterSound;
	
	private void Awake() {
		//SOUND INSTANCE CREATOR
		if(sound != null) Destroy(gameObject);
		else sound = this;
	}
	
	public void MakeBurnSound() {
		MakeSound(burnSound);
	}
	
	public void MakeCatSound() {
		MakeSound(catSound);
	}
	
	public void MakeChangeSideSound() {
		MakeSound(changeSideSound);
	}
	
	public void MakeCoffeeTranceSound() {
		MakeSound(coffeeTranceSound);
	}
	
	public void MakeDoorCloseSound() {
		MakeSound(doorCloseSound);
	}
	
	public void MakeDoorOpenSound() {
		MakeSound(doorOpenSound);
	}
	
	public void MakeDuckSound() {
		MakeSound(duckSound);
	}
	
	public void MakeHitSound() {
		MakeSound(hitSound);
	}
	
	public void MakeLazerSound() {
		MakeSound(lazerSound);
	}
	
	public void MakeMetalHitSound() {
		MakeSound(metalHitSound);
	}
	
	public void MakeSodaOpenSound() {
		MakeSound(sodaOpenSound);
	}
	
	public void MakeWaterSplashSound() {
		MakeSound(waterSplashSound);
	}
	
	public void MakeWaterSound() {
		MakeSound(waterSound);
	}
	
	private void MakeSound(AudioClip originalClip) {
		if(GlobalController.global.globalVariables.soundsEnabled) {
			// PlayClipAtPoint creates a temporary audio object that is removed once the clip
			// finishes.
			AudioSource.PlayClipAtPoint(originalClip, transform.position, 1f);
		}
		else {
			// With sounds disabled, the clip is still spawned, but at volume 0.
			AudioSource.PlayClipAtPoint(originalClip, transform.position, 0f);
		}
	}
}
