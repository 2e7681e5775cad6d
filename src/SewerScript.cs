/*
 * A sewer cover that is randomly good or bad, and that changes the player's speed on first
 * contact. A good cover adds the bonus. A bad cover subtracts the damage, plays its reach
 * animation and sets the shake hit flag. Both cases play a sound that is told which outcome
 * happened.
 */
using UnityEngine;

public class SewerScript : MonoBehaviour {
	int result;
	Animator anim;
	public float bonus = 10;
	public float damage = 10;
	bool locked;
	bool crash = true;
	// Use this for initialization
	void Start () {
		anim = GetComponent <Animator> ();
		// The upper bound is exclusive, so result is 1 or 2 with even odds.
		result = Random.Range (1, 3);
		if (result == 1) {
			anim.SetTrigger ("Good");
			locked = true;
		} else {
			anim.SetTrigger ("Bad");
			locked = false;
		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.gameObject.tag == "Player") {
			// crash is cleared after any player contact, so the speed change and sound happen only
			// once for each cover.
			if(crash){
				if(locked){ 
					SpeedRegulatorScript.spdRegul.SpeedModifier(bonus);       
				}else
				{
					// Damage is passed as a negative amount to the same modifier that adds the
					// bonus.
					SpeedRegulatorScript.spdRegul.SpeedModifier(-1 * damage);
					anim.SetTrigger("CamReach");
					ShakeScript.shakeInstance.hit = true;
				}
				SoundsMakerScript.sounds.SoundMaker ("Sewer",locked);
			}
			crash = false;
		}
	}//end onTrigger
}
