/*
 * Acts as a building obstacle that, at Start, compares the shared speed once with ableSpeed and
 * sets the animator's CamSpeed from the result. On the first trigger contact with the Player, it
 * plays CamReach, adds bonus or subtracts damage through SpeedRegulatorScript, optionally shakes
 * the camera, and plays a sound for each building flag set.
 */
using UnityEngine;

public class Building2Script : MonoBehaviour {

	public float ableSpeed = 60f;
	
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
		// The speed is sampled once at spawn; later speed changes do not alter this building's
		// outcome.
		camSpeed = SpeedRegulatorScript.spdRegul.realRPS;
		
		Result ();
	}
	
	private void Result() {
		// Strictly greater: with the default 60, a speed of exactly 60 counts as not able.
		if(camSpeed>ableSpeed) {
			able = true;
			anim.SetBool("CamSpeed", true);
		}
		else {
			able = false;
			anim.SetBool("CamSpeed", false);
		}
	}
	
	private void OnTriggerEnter2D(Collider2D coll) {
		if(coll.gameObject.tag == "Player") {
			// crash starts true and is cleared after the first Player contact, so the bonus or
			// damage applies only once.
			if(crash) {
				if(able){
					anim.SetBool("CamReach", true);
					SpeedRegulatorScript.spdRegul.SpeedModifier(bonus);
				}
				else {
					anim.SetBool("CamReach", true);
					SpeedRegulatorScript.spdRegul.SpeedModifier(-1*damage);
					if(change) {
						ShakeScript.shakeInstance.hit = true;
					}
				}
				// Each flag set plays its own sound, so two set flags play two sounds and none
				// plays nothing.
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
