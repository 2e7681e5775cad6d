/*
 * Draws the level-complete panel with Unity's immediate-mode GUI, laid out like the game-over
 * panel against a 1920x1080 reference. When it wakes, it shows the banner, tries an interstitial
 * and advances GlobalController's interstitial counter. Start picks the difficulty badge from the
 * current scene's controller and the language. Each OnGUI pass shows max RPS, the watch count and
 * two working buttons; both save and destroy the banner before loading City or the main menu.
 * Unlike the game-over panel, retrying here records no retry count and no achievement.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour {

	public GUISkin lvlCompleteSkin;
	public Texture2D lvlCompleteSkinESP;
	public Texture2D lvlCompleteSkinBR;
	public Texture2D lvlCompleteSkinENG;
	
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
	/// At 1920x1080 both factors are 1, and at 2560x1440 both are 1.333. This requires adsCall to
	/// exist with RequestBanner already called, because bannerView is used without a check.
	/// </summary>
	void Awake () {
		horizontalSpace = Screen.width / 1920.0f;
		verticalSpace = Screen.height / 1080.0f;
		AdsCallScript.adsCall.bannerView.Show();
		AdsCallScript.adsCall.ShowInterstitial();
		GlobalController.global.addInterCounter();
	}
	
	/// <summary>
	/// City uses ControllerScript and any other scene uses CityBossController. "Easy" selects index
	/// 0, "Basic" index 1 and anything else index 2. Espanol or Portugues read difficultyESP, and
	/// other languages, including null, read difficulty. Both arrays need at least three textures.
	/// </summary>
	void Start () {
		if(Application.loadedLevelName == "City"){
			if(ControllerScript.cityController.difficulty == "Easy"){
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){ 
					difficultySelect = difficultyESP[0];
				} else {
					difficultySelect = difficulty[0];
				}
			} else if(ControllerScript.cityController.difficulty == "Basic") {
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[1];
				} else {
					difficultySelect = difficulty[1];
				}
			} else {
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[2];
				} else {
					difficultySelect = difficulty[2];
				}
			}
		} else {
			if(CityBossController.controller.difficulty == "Easy"){
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[0];
				} else {
					difficultySelect = difficulty[0];
				}
			} else if(CityBossController.controller.difficulty == "Basic") {
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[1];
				} else {
					difficultySelect = difficulty[1];
				}
			} else {
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues"){
					difficultySelect = difficultyESP[2];
				} else {
					difficultySelect = difficulty[2];
				}
			}
		}
    }
	
	void OnGUI(){
        GUI.skin = lvlCompleteSkin;
        // A null language keeps the skin's current background.
        if(GlobalController.global.globalVariables.language == "Espanol"){
        	GUI.skin.box.normal.background = lvlCompleteSkinESP;
        } else if(GlobalController.global.globalVariables.language == "Portugues"){
        	GUI.skin.box.normal.background = lvlCompleteSkinBR;
        } else if(GlobalController.global.globalVariables.language == "English"){
        	GUI.skin.box.normal.background = lvlCompleteSkinENG;
        }
		// The casts truncate: at 2560 wide the label size is 34 * 1.333, giving 45, and the button
		// size is 80 * 1.333, giving 106.
		GUI.skin.label.fontSize = (int) (34 * horizontalSpace);
		GUI.skin.button.fontSize = (int)(80 * horizontalSpace);
		// Integer division places the box: at 2560x1440 it starts at (426, 240) and spans 1706 by
		// 960.
		GUI.Box(new Rect(Screen.width / 6, Screen.height / 6, Screen.width * 2/3, Screen.height * 2/3),string.Empty);
		// Display only: the click result of this button and the other decoration buttons is
		// ignored.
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
		
		// Retry only saves and reloads City. GUI.Button returns true on the click, so this block
		// runs once per press.
		if(GUI.Button(new Rect(Screen.width / 3.5f , Screen.height / 2.5f + 30 * verticalSpace, 221 * horizontalSpace, 221 * verticalSpace), reButton))
		{
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("City");
		}

		// Like retry, this saves before destroying the banner and changing level.
		if(GUI.Button(new Rect(Screen.width / 1.65f , Screen.height / 2.5f + 30 * verticalSpace, 221 * horizontalSpace, 221 * verticalSpace), giveUpButton))
		{
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			// The menu level is "Main menu", spelled the same on every screen that leaves to it.
			Application.LoadLevel("Main menu");
		}
    }
}
