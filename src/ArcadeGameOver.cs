/*
 * End-of-run screen. On creation it shows the banner and an interstitial and counts the
 * interstitial. Start reports distance and max RPS to the leaderboards when signed in, picks the
 * localized mode texture, adds the run to the saved stats and saves. OnGUI redraws the panel every
 * frame and handles retry, give up and leaderboard; retry and give up both destroy the banner
 * before loading a scene.
 */
using UnityEngine;

public class ArcadeGameOver : MonoBehaviour {

	public GUISkin gameOverSkin;
	public Texture2D gameOverSkinESP;
	public Texture2D gameOverSkinBR;
	public Texture2D gameOverSkinENG;
	public Texture2D[] mode;
	public Texture2D[] modeESP;
	public Texture2D coffeeModeBR;
	public Texture2D distance;
	public Texture2D RPS;
	public Texture2D reButton;
	public Texture2D giveUpButton;
	public Texture2D leaderboardButton;
	private Texture2D modeSelect;
	public float verticalSpace;
	public float horizontalSpace;
	private bool normal;
	private bool inverted;
	private bool coffeeMuch;
	
	void Awake(){
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
		AdsCallScript.adsCall.bannerView.Show();
		AdsCallScript.adsCall.ShowInterstitial();
		GlobalController.global.addInterCounter ();
	}

	// Use this for initialization
	void Start () {
		if (GlobalController.global.logedIn) {
			// Distance is truncated to whole metres before reporting; the report results are
			// ignored.
			Social.ReportScore ((int)ArcadeCityController.arcadeController.distance, "LEADERBOARD_DISTANCE_ID", success => { return; });
			Social.ReportScore (ArcadeCityController.arcadeController.maxRPS, "LEADERBOARD_MAX_RPS_ID", success => { return; });
		}
		// Mode is compared as text, so any value other than Normal or Inverted, including the one
		// returned when no mode flag was set, falls into the Coffee Much branch.
		if (ArcadeCityController.arcadeController.mode == "Normal") {
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[0];
			else
				modeSelect = mode [0];
			normal = true;
		}else if(ArcadeCityController.arcadeController.mode == "Inverted"){
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[1];
			else
				modeSelect = mode[1];
			inverted = true;
		}else{
			// Only Coffee Much has a separate Portuguese texture; the other modes use the default
			// array for Portuguese.
			if(GlobalController.global.globalVariables.language == "Espanol")
				modeSelect = modeESP[2];
			else if(GlobalController.global.globalVariables.language == "Portugues")
				modeSelect = coffeeModeBR;
			else
				modeSelect = mode[2];
			coffeeMuch = true;
		}

		// Adds the whole metres of this run to the mode total and the global total and raises the
		// mode record if beaten, then saves once.
		if (normal) {
			GlobalController.global.arcadeVariables.normal.nDistance += (int)ArcadeCityController.arcadeController.distance;
			if ((int)ArcadeCityController.arcadeController.distance > GlobalController.global.arcadeVariables.normal.nMaxDistance)
				GlobalController.global.arcadeVariables.normal.nMaxDistance = ((int)ArcadeCityController.arcadeController.distance);
		} else if (inverted) {
			GlobalController.global.arcadeVariables.inverted.iDistance += (int)ArcadeCityController.arcadeController.distance;
			if ((int)ArcadeCityController.arcadeController.distance > GlobalController.global.arcadeVariables.inverted.iMaxDistance)
				GlobalController.global.arcadeVariables.inverted.iMaxDistance = ((int)ArcadeCityController.arcadeController.distance);
		} else if (coffeeMuch) {
			GlobalController.global.arcadeVariables.coffeeMuch.cDistance += (int)ArcadeCityController.arcadeController.distance;
			if ((int)ArcadeCityController.arcadeController.distance > GlobalController.global.arcadeVariables.coffeeMuch.cMaxDistance)
				GlobalController.global.arcadeVariables.coffeeMuch.cMaxDistance = ((int)ArcadeCityController.arcadeController.distance);
		}
		// totalDistance grows in every mode, whichever branch ran above.
		GlobalController.global.globalVariables.totalDistance += (int)ArcadeCityController.arcadeController.distance;
		
		GlobalController.global.Save ();
	}
	
	void OnGUI(){
		GUI.skin = gameOverSkin;
		// Language picks the box background each frame; other languages keep the skin's current one.
		if (GlobalController.global.globalVariables.language == "Espanol")
			GUI.skin.box.normal.background = gameOverSkinESP;
		if(GlobalController.global.globalVariables.language == "Portugues")
			GUI.skin.box.normal.background = gameOverSkinBR;
		if(GlobalController.global.globalVariables.language == "English")
			GUI.skin.box.normal.background = gameOverSkinENG;
		// Font sizes follow screen width only, so 80 becomes 40 on a 960 px wide screen.
		GUI.skin.label.fontSize = (int)(34f*horizontalSpace);
		GUI.skin.button.fontSize = (int)(80f*horizontalSpace);
		// Screen sizes are integers, so on a 1000 px width the box starts at 166 and is 666 wide.
		GUI.Box(new Rect(Screen.width/6, Screen.height/6, Screen.width*2/3, Screen.height*2/3), "");
		// The mode, RPS and distance buttons only display; their click results are not read.
		GUI.Button(new Rect((Screen.width*2/3)-(150f*horizontalSpace), (Screen.height*2/3)+(22.5f*verticalSpace), 463f*horizontalSpace, 142f*verticalSpace), modeSelect);
		GUI.Button(new Rect((Screen.width/6)+(30f*horizontalSpace), (Screen.height*2/3)+(22.5f*verticalSpace), 312f*horizontalSpace, 135f*verticalSpace), RPS);
		GUI.Label(new Rect((Screen.width/6)+(90f*horizontalSpace), (Screen.height*2/3)+(67.5f*verticalSpace), 312f*horizontalSpace, 135f*verticalSpace), "Max RPS: " + ArcadeCityController.arcadeController.maxRPS);
		GUI.Button(new Rect((Screen.width/6)+(360f*horizontalSpace), (Screen.height*2/3)+(37.5f*verticalSpace), 433f*horizontalSpace, 134f*verticalSpace), distance);
		// The metres text is drawn over the distance icon, truncated like the reported score.
		GUI.Button(new Rect((Screen.width/6)+(360f*horizontalSpace), (Screen.height*2/3)+(30f*verticalSpace), 433f*horizontalSpace, 134f*verticalSpace), ((int)ArcadeCityController.arcadeController.distance).ToString()+"m");
		// Retry counts the attempt and saves before reloading the arcade scene.
		if (GUI.Button (new Rect ((Screen.width / 3.5f), (Screen.height / 2.5f) + (30f*verticalSpace), 221f*horizontalSpace, 221f*verticalSpace), reButton)) {
			GlobalController.global.globalVariables.retrys ++;
			GlobalController.global.Save();
			// On reload, ArcadeCityController.Awake requests a new banner.
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("City Arcade");
		}
		if (GUI.Button (new Rect ((Screen.width / 1.65f), (Screen.height / 2.5f) + (30f*verticalSpace), 221f*horizontalSpace, 221f*verticalSpace), giveUpButton)) {
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("Main menu");
		}
		// Centred: x is half the screen minus half the 221-unit width.
		if (GUI.Button (new Rect ((Screen.width/2) - (221f*horizontalSpace/2f), (Screen.height / 2.5f) + (30f*verticalSpace), 221f*horizontalSpace, 221f*verticalSpace), leaderboardButton)) {
			if(GlobalController.global.logedIn)
				Social.ShowLeaderboardUI();
			else{
				// Authenticate finishes later in the callback; logedIn is set there and the
				// leaderboard opens only on success.
				Social.localUser.Authenticate(success => {
					if(success){
						GlobalController.global.logedIn = true;
						Social.ShowLeaderboardUI();
					}else{
						GlobalController.global.logedIn = false;
					}
				});
			}
		}
	}
}
