/*
 * Draws the game-over panel with Unity's immediate-mode GUI, laid out against a 1920x1080
 * reference. When it wakes, it shows the banner, tries an interstitial and advances
 * GlobalController's interstitial counter. Start then picks the difficulty badge and sets one of
 * three difficulty flags. OnGUI reads max RPS and watches from ControllerScript in the City scene,
 * or from CityBossController in any other scene. Retry counts the attempt, unlocks achievement 2,
 * saves and reloads City; give up saves and loads the main menu, and both destroy the banner
 * first.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

	public GUISkin gameOverSkin;
	public Texture2D gameOverSkinESP;
	public Texture2D gameOverSkinBR;
	public Texture2D gameOverSkinENG;
	
	public Texture2D[] difficulty;
	public Texture2D[] difficultyESP;
	public Texture2D watches;
	public Texture2D RPS;
	
	public Texture2D reButton;
	public Texture2D giveUpButton;
	
	private Texture2D difficultySelect;

	public float verticalSpace;
	public float horizontalSpace;
	
	/// <summary>
	/// Start sets exactly one of these, and the retry button uses it to choose which difficulty's
	/// retry counter to raise.
	/// </summary>
	private bool easy;
	private bool basic;
	private bool tough;
	
	/// <summary>
	/// At 1280x720 both factors are 0.667. This requires adsCall to exist with RequestBanner
	/// already called, because bannerView is used without a null check.
	/// </summary>
	void Awake () {
		horizontalSpace = Screen.width / 1920.0f;
		verticalSpace = Screen.height / 1080.0f;
		AdsCallScript.adsCall.bannerView.Show();
		AdsCallScript.adsCall.ShowInterstitial();
		GlobalController.global.addInterCounter();
	}
	
	/// <summary>
	/// The City scene reads ControllerScript's difficulty and any other scene reads
	/// CityBossController's. "Easy" maps to index 0, "Basic" to 1, and any other value, including
	/// null, to 2. Espanol and Portugues share the difficultyESP textures, while English, null or
	/// any other language uses difficulty.
	/// </summary>
	void Start () {
		if(Application.loadedLevelName == "City"){
			if(ControllerScript.cityController.difficulty == "Easy"){
				easy = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[0];
				} else {
					difficultySelect = difficulty[0];
				}
				
			} else if(ControllerScript.cityController.difficulty == "Basic") {
				basic = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){ 
					difficultySelect = difficultyESP[1];
				} else {
					difficultySelect = difficulty[1];
				}
				
			} else {
				tough = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[2];
				} else {
					difficultySelect = difficulty[2];
				}
			}
		} else {
			if(CityBossController.controller.difficulty == "Easy"){
				easy = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[0];
				} else {
					difficultySelect = difficulty[0];
				}
				
			} else if(CityBossController.controller.difficulty == "Basic") {
				basic = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[1];
				} else {
					difficultySelect = difficulty[1];
				}
            } else {
				tough = true;
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[2];
				} else {
					difficultySelect = difficulty[2];
				}
			}
		}
	}
	
	void OnGUI(){
		GUI.skin = gameOverSkin;
		// For a null or unrecognised language, the skin's box keeps whatever background it already
		// had.
		if(GlobalController.global.globalVariables.language == "Espanol"){
			GUI.skin.box.normal.background = gameOverSkinESP;
		} else if(GlobalController.global.globalVariables.language == "Portugues"){
			GUI.skin.box.normal.background = gameOverSkinBR;
		} else if(GlobalController.global.globalVariables.language == "English"){
			GUI.skin.box.normal.background = gameOverSkinENG;
		}
		// Font sizes scale with width and are truncated: at 1280 wide, 34 * 0.667 gives 22 and 80
		// * 0.667 gives 53.
		GUI.skin.label.fontSize = (int) (34 * horizontalSpace);
		GUI.skin.button.fontSize = (int)(80 * horizontalSpace);
		// Screen.width / 6 is integer division, so at 1280x720 the box starts at (213, 120) and
		// measures 853 by 480.
		GUI.Box(new Rect(Screen.width / 6, Screen.height / 6, Screen.width * 2/3, Screen.height * 2/3),string.Empty);
        // This button and the other display buttons ignore their click result; they only draw the
        // badge, icons and counts.
        GUI.Button(new Rect(Screen.width * 2/3 - 150 * horizontalSpace, Screen.height * 2/3 + 22.5f * verticalSpace, 463 * horizontalSpace, 142 * verticalSpace), difficultySelect);
        GUI.Button(new Rect(Screen.width / 6 + 30 * horizontalSpace , Screen.height * 2 / 3 + 22.5f * verticalSpace , 312 * horizontalSpace , 135 * verticalSpace ), RPS);
        if(Application.loadedLevelName == "City"){
			GUI.Label(new Rect(Screen.width / 6 + 90 * horizontalSpace , Screen.height * 2 / 3  + 67.5f * verticalSpace , 312 * horizontalSpace , 135 * verticalSpace ), "Max RPS: " + ControllerScript.cityController.maxRPS.ToString());
		} else {
			GUI.Label(new Rect(Screen.width / 6 + 90 * horizontalSpace , Screen.height * 2 / 3  + 67.5f * verticalSpace , 312 * horizontalSpace , 135 * verticalSpace ), "Max RPS: " + CityBossController.controller.maxRPS.ToString());
		}
		
		GUI.Button(new Rect(Screen.width / 6 + 360 * horizontalSpace, Screen.height * 2 / 3 + 37.5f * verticalSpace, 262 * horizontalSpace, 107 * verticalSpace), watches);
		if(Application.loadedLevelName == "City"){
			GUI.Button(new Rect(Screen.width / 6 + 550 * horizontalSpace , Screen.height * 2 / 3 + 37.5f * verticalSpace , 262 * horizontalSpace , 107 * verticalSpace ), "x " + ControllerScript.cityController.watchCount.ToString());
		} else {
			GUI.Button(new Rect(Screen.width / 6 + 550 * horizontalSpace , Screen.height * 2 / 3 + 37.5f * verticalSpace , 262 * horizontalSpace , 107 * verticalSpace ), "x " + CityBossController.controller.watches.ToString());
		}
		
        if(GUI.Button(new Rect(Screen.width / 3.5f , Screen.height / 2.5f + 30 * verticalSpace, 221 * horizontalSpace, 221 * verticalSpace), reButton))
		{
			GlobalController.global.UnlockAchievement(2);
			// These increments come after UnlockAchievement, whose own Save has already run, so
			// the Save below is what writes them to disk.
			GlobalController.global.globalVariables.retrys++;
			if(easy){
				GlobalController.global.storyVariables.easy.eRetrys++;
			} else if(basic){
				GlobalController.global.storyVariables.basic.bRetrys++;
			} else if(tough){
				GlobalController.global.storyVariables.tough.tRetrys++;
			}
			GlobalController.global.Save();
			// The banner is destroyed before the level load, and bannerView still refers to the
			// destroyed view until RequestBanner replaces it.
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("City");
		}

		if(GUI.Button(new Rect(Screen.width / 1.65f , Screen.height / 2.5f + 30 * verticalSpace, 221 * horizontalSpace, 221 * verticalSpace), giveUpButton))
		{
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("Main menu");
		}
	}
}
