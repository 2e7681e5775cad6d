/*
 * Each sewer rolls once at Start whether it helps or hurts and shows the matching animation; on
 * the first player contact it heals and raises spawnRatio, or damages and resets it to 5.
 */
using UnityEngine;

public class ArcadeSewer : MonoBehaviour {

	private Animator anim;
	private bool able;
	private bool crash = true;

	void Awake(){
		anim = GetComponent<Animator> ();
	}

	void Start () {
		if (ArcadeCityController.arcadeController.mode == "Inverted") {
			// Integer Random.Range excludes 11, so numero is 1 to 10; with spawnRatio 5, six of
			// ten rolls are not able. Inverted swaps only the animation shown.
			int numero = Random.Range (1, 11);
			if (numero >= ArcadeCityController.arcadeController.spawnRatio) {
				able = false;
				anim.SetTrigger ("Good");
			} else {
				able = true;
				anim.SetTrigger ("Bad");
			}
		} else {
			int numero = Random.Range (1, 11);
			if (numero >= ArcadeCityController.arcadeController.spawnRatio) {
				able = false;
				anim.SetTrigger ("Bad");
			} else {
				able = true;
				anim.SetTrigger ("Good");
			}
		}
	}
		
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.gameObject.tag == "Player"){
			if(crash){
				if(able){
					ArcadeCityController.arcadeController.RecoverCamaron();
					if(ArcadeCityController.arcadeController.spawnRatio < 10)
						ArcadeCityController.arcadeController.spawnRatio ++;
				}else{
					anim.SetTrigger ("CamReach");
					ArcadeCityController.arcadeController.DamageCamaron();
					ArcadeCityController.arcadeController.spawnRatio = 5;
				}
				SoundsMakerScript.sounds.SoundMaker("Sewer", able);
			}
			crash = false;
		}
	}
}
