/*
 * Acts as the inverse building obstacle: at Start it counts as able only when the sampled shared
 * speed is below unableSpeed, and it sets CamSpeed to match. When too fast and flagged building1,
 * it turns its colliders into triggers. Its first Player contact plays CamReach, applies bonus or
 * damage to the speed, and optionally shakes the camera and plays the flagged sounds.
 */
using UnityEngine;

public class BuildingScript : MonoBehaviour {

	public float unableSpeed = 60f;
	
	private float camSpeed;
	private Animator anim;
	private bool able, crash = true;
	private int n;
	public float bonus, damage;
	public bool change;
	
	private GameObject mirror;
	private Animator mirrorAnim;
	
	public bool building1, building2, building3, building4, building5, building6, building7; 
	
	private void Awake() {
		anim = GetComponent<Animator>();
	}
	
	private void Start() {
		// Sampled once at spawn, so the outcome is fixed for this building's lifetime.
		camSpeed = SpeedRegulatorScript.spdRegul.realRPS;
		
		Result ();
	}
	
	private void Result() {
		// Strictly less: with the default 60, a speed of exactly 60 counts as not able.
		if(camSpeed<unableSpeed) {
			able = true;
			anim.SetBool("CamSpeed", true);
		}
		else {
			able = false;
			anim.SetBool("CamSpeed", false);
			
			if(building1) {
				// GetComponentsInChildren includes this object's own colliders, so every collider
				// here stops blocking and only reports trigger contacts.
				Collider2D[] cols = GetComponentsInChildren<Collider2D>();
				foreach(Collider2D col in cols) {
					col.isTrigger = true;
				}
			}
		}
	}
	
	private void OnTriggerEnter2D(Collider2D coll) {
		if(coll.gameObject.tag == "Player")
		{
			// crash starts true and is cleared below, so only the first Player contact changes the
			// speed.
			if(crash) {
				if(able){
					anim.SetBool("CamReach", true);
					SpeedRegulatorScript.spdRegul.SpeedModifier(bonus);
				}
				else {
					anim.SetBool("CamReach", true);
					// damage is subtracted, so a damage of 5 passes -5 to SpeedModifier.
					SpeedRegulatorScript.spdRegul.SpeedModifier(-1*damage);
					if(change) {
						ShakeScript.shakeInstance.hit = true;
					}
				}
				if(building1) SoundsMakerScript.sounds.SoundMaker("Building1", able);	
				if(building2) SoundsMakerScript.sounds.SoundMaker("Building2", able);				
				if(building3) SoundsMakerScript.sounds.SoundMaker("Building3", able);	
				if(building4) SoundsMakerScript.sounds.SoundMaker("Building4", able);				
				if(building5) SoundsMakerScript.sounds.SoundMaker("Building5", able);	
				if(building6) SoundsMakerScript.sounds.SoundMaker("Building6", able);				
				if(building7) SoundsMakerScript.sounds.SoundMaker("Building7", able);
			}
			crash = false;
		}
	}
}
