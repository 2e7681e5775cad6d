/*
 * Pause panel spawned by ArcadePauseButton while time is stopped. Awake shows the banner and an
 * interstitial; Start picks the localized mode texture the same way as the game-over screen. OnGUI
 * draws the stats, music and sound toggles that flip the global settings, and two exits: continue
 * restores time, re-enables the pause button, resumes music, hides the banner and destroys this
 * panel; give up restores time, saves and loads the main menu.
 */
using UnityEngine;

public class ArcadePause : MonoBehaviour {

	public GUISkin pauseSkin;
	public Texture2D pauseSkinESP;
	public Texture2D pauseSkinBR;
	public Texture2D pauseSkinENG;
	public Texture2D[] mode;
	public Texture2D[] modeESP;
	public Texture2D coffeeModeBR;
	public Texture2D distance;
	public Texture2D RPS;
	public Texture2D musicOn;
	public Texture2D musicOff;
	public Texture2D soundsOn;
	public Texture2D soundsOff;
	public Texture2D continueButton;
	public Texture2D giveUpButton;
	private Texture2D modeSelect;
	public float verticalSpace;
	public float horizontalSpace;

	void Awake(){
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
		AdsCallScript.adsCall.bannerView.Show();
		AdsCallScript.adsCall.ShowInterstitial();
		GlobalController.global.addInterCounter ();
	}

	// Use this for initialization
	void Start () {
		if (ArcadeCityController.arcadeController.mode == "Normal") {
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[0];
			else
				modeSelect = mode [0];
		}else if(ArcadeCityController.arcadeController.mode == "Inverted"){
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[1];
			else
				modeSelect = mode[1];
		}else{
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[2];
			else if(GlobalController.global.globalVariables.language == "Portugues")
				modeSelect = coffeeModeBR;
			else
				modeSelect = mode[2];
		}
	}
	
	void OnGUI(){
		GUI.skin = pauseSkin;
		if (GlobalController.global.globalVariables.language == "Espanol")
			GUI.skin.box.normal.background = pauseSkinESP;
		if(GlobalController.global.globalVariables.language == "Portugues")
			GUI.skin.box.normal.background = pauseSkinBR;
		if(GlobalController.global.globalVariables.language == "English")
			GUI.skin.box.normal.background = pauseSkinENG;
		GUI.skin.label.fontSize = (int)(34f*horizontalSpace);
		GUI.skin.button.fontSize = (int)(80f*horizontalSpace);
		GUI.Box(new Rect(Screen.width/6, Screen.height/6, Screen.width*2/3, Screen.height*2/3), "");
		GUI.Button(new Rect((Screen.width*2/3)-(150f*horizontalSpace), (Screen.height*2/3)+(22.5f*verticalSpace), 463f*horizontalSpace, 142f*verticalSpace), modeSelect);
		// Each toggle draws the texture for the current state and flips that state on click; the
		// new texture shows on the next OnGUI pass.
		if (GlobalController.global.globalVariables.musicEnabled) {
			// Offsets from the right edge keep the toggles anchored there; the sound toggle sits
			// 143 units right of this one.
			if (GUI.Button (new Rect (Screen.width - (643f*horizontalSpace), 230f*verticalSpace, 86f*horizontalSpace, 86f*verticalSpace), musicOn)) {
				// The volume change itself happens in ArcadeMusicScript.Update, which reads this
				// flag.
				GlobalController.global.globalVariables.musicEnabled = false;
			}
		}else{
			if (GUI.Button (new Rect (Screen.width - (643f * horizontalSpace), 230f * verticalSpace, 86f * horizontalSpace, 86f * verticalSpace), musicOff)) {
				GlobalController.global.globalVariables.musicEnabled = true;
			}
		}
		if (GlobalController.global.globalVariables.soundsEnabled) {
			if (GUI.Button (new Rect (Screen.width - (500f * horizontalSpace), 230f * verticalSpace, 86f * horizontalSpace, 86f * verticalSpace), soundsOn)) {
				GlobalController.global.globalVariables.soundsEnabled = false;
			}
		}else{
			if (GUI.Button (new Rect (Screen.width - (500f * horizontalSpace), 230f * verticalSpace, 86f * horizontalSpace, 86f * verticalSpace), soundsOff)) {
				GlobalController.global.globalVariables.soundsEnabled = true;
			}
		}
		GUI.Button(new Rect((Screen.width/6)+(30f*horizontalSpace), (Screen.height*2/3)+(22.5f*verticalSpace), 312f*horizontalSpace, 135f*verticalSpace), RPS);
		GUI.Label(new Rect((Screen.width/6)+(90f*horizontalSpace), (Screen.height*2/3)+(67.5f*verticalSpace), 312f*horizontalSpace, 135f*verticalSpace), "Max RPS: " + ArcadeCityController.arcadeController.maxRPS);
		GUI.Button(new Rect((Screen.width/6)+(360f*horizontalSpace), (Screen.height*2/3)+(37.5f*verticalSpace), 433f*horizontalSpace, 134f*verticalSpace), distance);
		GUI.Button(new Rect((Screen.width/6)+(360f*horizontalSpace), (Screen.height*2/3)+(30f*verticalSpace), 433f*horizontalSpace, 134f*verticalSpace), ((int)ArcadeCityController.arcadeController.distance).ToString()+"m");
		if (GUI.Button (new Rect ((Screen.width / 3.5f), (Screen.height / 2.5f) + (30f*verticalSpace), 221f*horizontalSpace, 221f*verticalSpace), continueButton)) {
			// Restoring timeScale first lets scaled-time waits, such as the Distance coroutine's
			// WaitForSeconds, run again.
			Time.timeScale = 1f;
			// Sets press back to 0 so the pause button can open a new panel; without it the button
			// stays inert.
			ArcadePauseButton.pause.ResetPress();
			ArcadePauseButton.pause.backMusic.audio.Play();
			AdsCallScript.adsCall.bannerView.Hide();
			Destroy(gameObject);
		}
		if (GUI.Button (new Rect ((Screen.width / 1.65f), (Screen.height / 2.5f) + (30f*verticalSpace), 221f*horizontalSpace, 221f*verticalSpace), giveUpButton)) {
			// timeScale is global and persists across scene loads, so it is reset before leaving.
			Time.timeScale = 1f;
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("Main menu");
		}
	}
}
