/*
 * Pause overlay that shows a banner and an interstitial ad on creation and picks a difficulty
 * badge in Start. Each OnGUI pass then draws the panel, the music and sound toggles, stats and the
 * exit buttons. Which controller supplies the stats depends on the loaded scene. The City scene
 * uses ControllerScript, and any other scene uses CityBossController. Continue removes only this
 * overlay. Give up saves and returns to the main menu.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour 
{
	public GUISkin pauseSkin;
	public Texture2D pauseSkinESP;
	public Texture2D pauseSkinBR;
	public Texture2D pauseSkinENG;
	/// <summary>
	/// Start indexes both arrays up to 2, so each needs at least three textures.
	/// </summary>
	public Texture2D[] difficulty;							// Easy, Basic, Tough
	public Texture2D[] difficultyESP;						// Easy, Basic, Tough
	public Texture2D watches;
	public Texture2D RPS;
	public Texture2D musicOn;
	public Texture2D musicOff;
	public Texture2D soundsOn;
	public Texture2D soundsOff;
	public Texture2D continueButton;
	public Texture2D giveUpButton;
	/// <summary>
	/// Chosen once in Start and drawn by OnGUI as the difficulty badge.
	/// </summary>
	private Texture2D difficultySelect;
	public float verticalSpace;
	public float horizontalSpace;

	void Awake()
	{
		// Every rect below multiplies reference-pixel sizes by these factors; at 1920x1080 both
		// are 1.
		horizontalSpace = (Screen.width/1920f);
		verticalSpace = (Screen.height/1080f);

		// Runs each time this overlay is created. So every instance shows the banner and an
		// interstitial and increments the global counter.
		AdsCallScript.adsCall.bannerView.Show();
		AdsCallScript.adsCall.ShowInterstitial();
		GlobalController.global.addInterCounter();
	}

	void Start()
	{
		if(Application.loadedLevelName == "City")
		{
			// Easy maps to index 0 and Basic to 1; any other string falls to index 2. Spanish and
			// Portuguese share difficultyESP, while English and any other language use difficulty.
			if(ControllerScript.cityController.difficulty == "Easy")
			{
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[0];
				else
					difficultySelect = difficulty[0];
			}
			else if(ControllerScript.cityController.difficulty == "Basic")
			{
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[1];
				else
					difficultySelect = difficulty[1];
			}
			else
			{
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[2];
				else
					difficultySelect = difficulty[2];
			}
		}
		else
		{
			if(CityBossController.controller.difficulty == "Easy")
			{
				if(GlobalController.global.globalVariables.language == "Espanol"  || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[0];
				else
					difficultySelect = difficulty[0];
			}
			else if(CityBossController.controller.difficulty == "Basic")
			{
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[1];
				else
					difficultySelect = difficulty[1];
			}
			else
			{
				if(GlobalController.global.globalVariables.language == "Espanol" || GlobalController.global.globalVariables.language == "Portugues")
					difficultySelect = difficultyESP[2];
				else
					difficultySelect = difficulty[2];
			}
		}
	}
	
	void OnGUI()
	{
		GUI.skin = pauseSkin;

		// The skin asset is shared, so the swapped texture stays on it for later frames; each
		// language sets its own.
		if(GlobalController.global.globalVariables.language == "Espanol")
			GUI.skin.box.normal.background = pauseSkinESP;
		else if(GlobalController.global.globalVariables.language == "Portugues")
			GUI.skin.box.normal.background = pauseSkinBR;
		else if(GlobalController.global.globalVariables.language == "English")
			GUI.skin.box.normal.background = pauseSkinENG;


		// Font sizes follow the width factor and are truncated: at 1280 wide the label is 22 and
		// the button 53 (80 x 0.667 = 53.3).
		GUI.skin.label.fontSize = (int)(34 * horizontalSpace);
		GUI.skin.button.fontSize = (int)(80 * horizontalSpace);

		// Panel covers the middle two thirds of the screen. Screen.width/6 is integer division, so
		// 1366 wide gives 227.
		GUI.Box(new Rect(Screen.width/6, Screen.height/6, Screen.width*2/3, Screen.height*2/3), string.Empty);

		// A click flips the shared flag, so the next OnGUI pass draws the opposite texture.
		// MusicScript reads this flag every frame to set its volume.
		if(GlobalController.global.globalVariables.musicEnabled)
		{
			// x is measured back from the right edge: at 1920 wide this button sits at 1277 and
			// the sounds button at 1420.
			if(GUI.Button(new Rect(Screen.width - 643 * horizontalSpace, 230 * verticalSpace, 86 * horizontalSpace, 86 * verticalSpace), musicOn))
			{
				GlobalController.global.globalVariables.musicEnabled = false;
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width - 643 * horizontalSpace, 230 * verticalSpace, 86 * horizontalSpace, 86 * verticalSpace), musicOff))
			{
				GlobalController.global.globalVariables.musicEnabled = true;
			}
		}

		// SoundEffectsHelper reads this flag when playing button and page-turn clips.
		if(GlobalController.global.globalVariables.soundsEnabled)
		{
			if(GUI.Button(new Rect(Screen.width - 500 * horizontalSpace, 230 * verticalSpace, 86 * horizontalSpace, 86 * verticalSpace), soundsOn))
			{
				GlobalController.global.globalVariables.soundsEnabled = false;
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width - 500 * horizontalSpace, 230 * verticalSpace, 86 * horizontalSpace, 86 * verticalSpace), soundsOff))
			{
				GlobalController.global.globalVariables.soundsEnabled = true;
			}
		}

		// The return value is ignored, so the difficulty, RPS and watch buttons only display.
		GUI.Button(new Rect(Screen.width*2/3 - 150 * horizontalSpace, Screen.height*2/3 + 22.5f * verticalSpace, 463 * horizontalSpace, 142 * verticalSpace), difficultySelect);

		GUI.Button(new Rect(Screen.width/6 + 30 * horizontalSpace, Screen.height*2/3 + 22.5f * verticalSpace, 312 * horizontalSpace, 135 * verticalSpace), RPS);
		// Same scene test as Start: City reads maxRPS and watchCount from ControllerScript, and
		// others read CityBossController.
		if(Application.loadedLevelName == "City")
		{
			GUI.Label(new Rect(Screen.width/6 + 90 * horizontalSpace, Screen.height*2/3 + 67.5f * verticalSpace, 312 * horizontalSpace, 135 * verticalSpace), "Max RPS: " + ControllerScript.cityController.maxRPS.ToString());
		}
		else
			GUI.Label(new Rect(Screen.width/6 + 90 * horizontalSpace, Screen.height*2/3 + 67.5f * verticalSpace, 312 * horizontalSpace, 135 * verticalSpace), "Max RPS: " + CityBossController.controller.maxRPS.ToString());
		
		GUI.Button(new Rect(Screen.width/6 + 360 * horizontalSpace, Screen.height*2/3 + 37.5f * verticalSpace, 262 * horizontalSpace, 107 * verticalSpace), watches);
		if(Application.loadedLevelName == "City")
		{
			GUI.Button(new Rect(Screen.width/6 + 550 * horizontalSpace, Screen.height*2/3 + 37.5f * verticalSpace, 262 * horizontalSpace, 107 * verticalSpace), "x " + ControllerScript.cityController.watchCount.ToString());
		}
		else
			GUI.Button(new Rect(Screen.width/6 + 550 * horizontalSpace, Screen.height*2/3 + 37.5f * verticalSpace, 262 * horizontalSpace, 107 * verticalSpace), "x " + CityBossController.controller.watches.ToString());

		if(GUI.Button(new Rect(Screen.width/3.5f, Screen.height/2.5f + 30 * verticalSpace , 221 * horizontalSpace, 221 * verticalSpace), continueButton))
		{
			// Time.timeScale is global and survives scene loads, so both exits set it back to 1.
			Time.timeScale = 1;
			PauseButton.pause.ResetPress();
			PauseButton.pause.backMusic.audio.Play();

			AdsCallScript.adsCall.bannerView.Hide();

			// The whole overlay is drawn from this OnGUI, so destroying the object removes it.
			Destroy(gameObject);
		}

		// Give up saves the global data and destroys the banner rather than hiding it before
		// loading the main menu.
		if(GUI.Button(new Rect(Screen.width/1.65f, Screen.height/2.5f + 30 * verticalSpace, 221 * horizontalSpace, 221 * verticalSpace), giveUpButton))
		{
			Time.timeScale = 1;
			GlobalController.global.Save();
			AdsCallScript.adsCall.bannerView.Destroy();
			Application.LoadLevel("Main menu");
		}
	}
}
