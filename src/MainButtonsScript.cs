/*
 * Main menu page with a centred 2x2 grid of buttons and a back button in the bottom left. Each
 * grid button starts this page sliding left and the target page sliding in, by setting the
 * target's static instance flags. The back button loads the scene named "Main menu". Button
 * textures are chosen once in Start from the saved language: "Espanol", "Portugues", or English
 * for any other value. Unlike Credits, this page starts on screen at boxPos 0 and slides out to
 * the left.
 */
using UnityEngine;
public class MainButtonsScript : MonoBehaviour {
    
    public static MainButtonsScript controller;
	public GUISkin skin;
	/// <summary>
	/// Filled in Start by copying five entries, so each language array needs at least five
	/// textures.
	/// </summary>
	Texture2D[] mainButtons;
	public Texture2D[] mainButtonsENG;
	public Texture2D[] mainButtonsESP;
	public Texture2D[] mainButtonsBR;
	private float horizontalSpace;
	private float verticalSpace;
	private float[] buttonsTop;
	private float[] buttonsLeft;
	private float boxPos;
	public bool moveAway = false;
	public bool moveBack = false;

	private int mainButtonsWidth = 662;
	private int mainButtonsHeight = 203;
	private int mainBackButton = 180;
	private int space = 75;
	
	void Awake () {
		controller = this; 
		horizontalSpace = Screen.width / 1920f;
		verticalSpace = Screen.height / 1080f;
	}//end awake
	
	void Start(){
		buttonsTop = new float[5];
		buttonsLeft = new float[5];
		mainButtons = new Texture2D[5];
		// At 1920x1080 the left column starts at 960 - (662 + 75) = 223 and the top row at 540 -
		// (203 + 75) = 262. The right column starts at 1035 and the bottom row at 615, leaving a
		// 150 pixel gap around the centre.
		buttonsLeft [0] = Screen.width / 2 - (mainButtonsWidth * horizontalSpace + space * horizontalSpace);
		buttonsTop [0] = Screen.height / 2 - (mainButtonsHeight * verticalSpace + space * verticalSpace);
		buttonsLeft [1] = Screen.width / 2 - (mainButtonsWidth * horizontalSpace + space * horizontalSpace);
		buttonsTop [1] = Screen.height / 2 + (space * verticalSpace);
		buttonsLeft [2] = Screen.width / 2 + (space * horizontalSpace);
		buttonsTop[2] = Screen.height / 2 - (mainButtonsHeight * verticalSpace + space * verticalSpace);
		buttonsLeft[3] = Screen.width / 2 + (space * horizontalSpace);
		buttonsTop[3] = Screen.height / 2 + (space * verticalSpace);
		buttonsLeft[4] = 0;
		// The back button's top sits its own scaled height above the bottom.
		buttonsTop[4] = Screen.height - (mainBackButton * verticalSpace);
		// The language is read only here, so a language change made later does not alter these
		// textures until Start runs again.
		if (GlobalController.global.globalVariables.language == "Espanol") {
			for (int i = 0; i < mainButtons.Length; i++) { mainButtons[i] = mainButtonsESP[i]; }
		}else if(GlobalController.global.globalVariables.language == "Portugues"){
			for (int i = 0; i < mainButtons.Length; i++) { mainButtons[i] = mainButtonsBR[i]; }
		}else{
			for (int i = 0; i < mainButtons.Length; i++) { mainButtons[i] = mainButtonsENG[i]; }
		}
		
	}
	
	void Update(){
		if (moveAway) {
			boxPos -= 1000*Time.deltaTime;
			for (int i = 0; i < buttonsLeft.Length; i++) {buttonsLeft [i] -= 1000*Time.deltaTime;}
			// The page is fully hidden once the background has moved one whole screen width to the
			// left.
			if (boxPos <= -1 * Screen.width) { moveAway = false; }
		}
		if (moveBack) {
			boxPos += 1000*Time.deltaTime;
			for (int i = 0; i < buttonsLeft.Length; i++) {buttonsLeft [i] += 1000*Time.deltaTime;}
			// The slide stops at 0, which is where the page began.
			if (boxPos >= 0) { moveBack = false; }
		}
		// When both flags are set, moveAway wins because moveBack is cleared first.
		if (moveAway) { moveBack = false; }
		if (moveBack) { moveAway = false; }
	}
	
	void OnGUI(){
		GUI.skin = skin;
		
		GUI.Box (new Rect (boxPos, 0, Screen.width, Screen.height), string.Empty);
		
		if (GUI.Button (new Rect (buttonsLeft[0], buttonsTop[0], mainButtonsWidth*horizontalSpace, mainButtonsHeight*verticalSpace), mainButtons[0])) {
			// Each menu button slides this page out while the target page slides in, turning it
			// around if it is still leaving.
			moveAway = true;
			Page1.page1.moveBack = true;
			Page1.page1.moveAway = false;
			SoundEffectsHelper.Instance.MakeButtonSound ();
		}
		
		// The second button targets the stats page, using the same slide handoff as the first.
		if (GUI.Button (new Rect (buttonsLeft[1], buttonsTop[1], mainButtonsWidth*horizontalSpace, mainButtonsHeight*verticalSpace), mainButtons[1])) { 
			moveAway = true;
			StatsScript.stats.moveBack = true;
			StatsScript.stats.moveAway = false;
			SoundEffectsHelper.Instance.MakeButtonSound ();
		}
		
		// The third button targets the options page.
		if (GUI.Button (new Rect (buttonsLeft[2], buttonsTop[2], mainButtonsWidth*horizontalSpace, mainButtonsHeight*verticalSpace), mainButtons[2])) { 
			moveAway = true;
			Options.options.moveBack = true;
			Options.options.moveAway = false;
			SoundEffectsHelper.Instance.MakeButtonSound ();
		}
		
		// The fourth button targets the credits page, which sits off screen to the right.
		if (GUI.Button (new Rect (buttonsLeft[3], buttonsTop[3], mainButtonsWidth*horizontalSpace, mainButtonsHeight*verticalSpace), mainButtons[3])) { 
			moveAway = true;
			Credits.credits.moveBack = true;
			Credits.credits.moveAway = false;
			SoundEffectsHelper.Instance.MakeButtonSound ();
		}
		
		// The back button uses the 180 reference size on both axes, so it stays square only on
		// screens with a 16:9 shape.
		if (GUI.Button (new Rect (buttonsLeft[4], buttonsTop[4], mainBackButton*horizontalSpace, mainBackButton * verticalSpace), mainButtons[4])) {
			SoundEffectsHelper.Instance.MakeButtonSound ();
			Application.LoadLevel ("Main menu");
		}
	}
}//end class
