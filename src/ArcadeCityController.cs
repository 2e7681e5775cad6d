/*
 * Holds the arcade run's shared state: selected mode, travelled distance, health and the
 * spawnRatio that sewers read and change. Awake removes the menu music and prepares ads, and Start
 * resolves the mode from ArcadeSelectorScript's flags. ArcadeCamera starts the distance coroutine
 * once the player enters the start zone, and sewers call DamageCamaron and RecoverCamaron.
 */
using UnityEngine;
using System.Collections;

public class ArcadeCityController : MonoBehaviour {

	public static ArcadeCityController arcadeController;
	public float distance;
	private float tempDis;
	public int maxRPS;
	private float healthReduction = 50f;
	private int camaronHealth;
	public string mode ="";
	public float showSpeed;
	public int spawnRatio = 5;

	// Use this for initialization
	void Awake () {
		arcadeController = this;
		if (MusicScript.music != null) {
			Destroy(MusicScript.music.gameObject);
		}
		if(GlobalController.global.intersReady){
			AdsCallScript.adsCall.RequestInterstitial();
			GlobalController.global.resetInterCounter();
		}
		AdsCallScript.adsCall.RequestBanner();
		AdsCallScript.adsCall.bannerView.Hide ();
	}

	void Start(){
		mode = ModeSelector ();
		ArcadeTopStuff.topInstance.healthSize = 0f;
	}

	public void StartDistance(){
		StartCoroutine ("Distance");
	}

	public void StopDistance(){
		StopCoroutine ("Distance");
	}

	string ModeSelector(){
		if (ArcadeSelectorScript.arcade.normal) {
			return "Normal";
		}else if(ArcadeSelectorScript.arcade.inverted){
			return "Inverted";
		}else if(ArcadeSelectorScript.arcade.coffeeMuch){
			ArcadeCoffeeButton.coffeeButton.SetBackgroundAnim ();
			return "Coffee Much";
		}else{
			Debug.Log ("Unable to load game mode");
			return "";
		}
	}

	/// <summary>
	/// Every 0.1 s adds the truncated speed divided by 100, so a speed of 50 adds 0.5 per tick, 5
	/// per second; resetting i at 99 keeps it looping until StopDistance.
	/// </summary>
	IEnumerator Distance(){
		for (int i = 0; i < 100; i++) {
			tempDis = (int)ArcadeCamaronMovement.move.getH();
			distance += tempDis/100;
			yield return new WaitForSeconds(0.1f);
			if(i >= 99)
				i = 0;
		}
	}

	/// <summary>
	/// Health stops at zero, and at zero the speed is set to 0.
	/// </summary>
	public void DamageCamaron(){
		if (camaronHealth > 0) {
			ArcadeTopStuff.topInstance.healthSize -= healthReduction;
			camaronHealth--;
		}
		if (camaronHealth == 0)
			ArcadeCamaronMovement.move.setH (0);
	}

	/// <summary>
	/// Health caps at 10, each step moving healthSize by 50.
	/// </summary>
	public void RecoverCamaron(){
		if (camaronHealth < 10 && camaronHealth >= 0) {
			ArcadeTopStuff.topInstance.healthSize += healthReduction;
			camaronHealth++;
		}
	}
}
