/*
 * Shows the second page of achievements, built like Page1: ten pictures chosen by language on a
 * two-column grid scaled from 1920x1080 over a sliding background box. It starts one screen width
 * to the right, and only two flags move it: moveBack slides it on screen and moveAway slides it
 * back off. Page1's forward button sets moveBack; the back button here sets moveAway and asks
 * Page1 to return from the left.
 */
using UnityEngine;

public class Page2 : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake; Page1 and ShrimpReloadedScript reach this page through it.
	/// </summary>
	public static Page2 page2;
	public GUISkin page2Skin;
	public Texture2D page2SkinESP;
	public Texture2D page2SkinBR;
	public Texture2D page2SkinENG;
	/// <summary>
	/// Entries nulled by ShrimpReloadedScript.Unlocker for unlock values of 10 and up are not
	/// drawn.
	/// </summary>
	public Texture2D[] achievements;
	public Texture2D[] achievementsENG;
	public Texture2D[] achievementsESP;
	public Texture2D[] achievementsBR;
	public Texture2D backButton;
	public Texture2D forwardButton;
	float horizontalSpace;
	float verticalSpace;
	float[] achievementsTop;
	float[] achievementsLeft;
	int achievementWidth = 909;
	int achievementHeight = 173;
	float boxPos;
	float buttonsTop;
	float backLeft;
	float forwardLeft;
	public bool moveAway;
	public bool moveBack;
	// Use this for initialization
	void Awake (){
		page2 = this;
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
		// Each language array must hold at least ten entries, and GlobalController.global must be
		// set before this Awake runs.
		achievements = new Texture2D[10];
		if (GlobalController.global.globalVariables.language == "Espanol") {
			for (int i=0; i<achievements.Length; i++) {
				achievements[i] = achievementsESP[i];
			}
		} else if (GlobalController.global.globalVariables.language == "Portugues") {
			for (int i=0; i<achievements.Length; i++) {
				achievements[i] = achievementsBR[i];
			}
		} else {
			for (int i=0; i<achievements.Length; i++) {
				achievements[i] = achievementsENG[i];
			}
		}
	}
	
	void Start () {
		achievementsTop = new float[10];
		achievementsLeft = new float[10];
		
		// Left column at the center minus one picture width, right column at the center: at
		// 1920x1080 that is x 51 and 960, with rows every 173 pixels from y 170.
		achievementsLeft[0] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[0] = 170 * verticalSpace;
		
		achievementsLeft[1] = Screen.width/2;
		achievementsTop[1] = achievementsTop[0];
		
		achievementsLeft[2] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[2] = achievementsTop[0] + achievementHeight * verticalSpace;
		
		achievementsLeft[3] = Screen.width/2;
		achievementsTop[3] = achievementsTop[2];
		
		achievementsLeft[4] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[4] = achievementsTop[2] + achievementHeight * verticalSpace;
		
		achievementsLeft[5] = Screen.width/2;
		achievementsTop[5] = achievementsTop[4];
		
		achievementsLeft[6] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[6] = achievementsTop[4] + achievementHeight * verticalSpace;
		
		achievementsLeft[7] = Screen.width/2;
		achievementsTop[7] = achievementsTop[6];
		
		achievementsLeft[8] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[8] = achievementsTop[6] + achievementHeight * verticalSpace;
		
		achievementsLeft[9] = Screen.width/2;
		achievementsTop[9] = achievementsTop[8];
		
		buttonsTop = 15 * verticalSpace;
		
		backLeft = 40 * horizontalSpace;
		forwardLeft = Screen.width - 92 * horizontalSpace - 40 * horizontalSpace;
		
		// Shifts everything one screen width right so the page waits off screen until moveBack is
		// set.
		boxPos += Screen.width;
		backLeft += Screen.width;
		forwardLeft += Screen.width;
		
		for (int i=0; i<achievementsLeft.Length; i++) {
			achievementsLeft[i] += Screen.width;
		}
		
	}
	
	// Update is called once per frame
	void Update () {

		if (moveAway){
			boxPos += 1000 * Time.deltaTime;
			backLeft += 1000 * Time.deltaTime;
			forwardLeft += 1000 * Time.deltaTime;
			for (int i=0; i<achievementsLeft.Length; i++) {
				achievementsLeft[i] += 1000 * Time.deltaTime;
			}
			// Hidden again once the box reaches the right edge.
			if (boxPos >= Screen.width){
				moveAway = false;
			}
		}
		
		if (moveBack){
			boxPos -= 1000 * Time.deltaTime;
			backLeft -= 1000 * Time.deltaTime;
			forwardLeft -= 1000 * Time.deltaTime;
			for (int i=0; i<achievementsLeft.Length; i++) {
				achievementsLeft[i] -= 1000 * Time.deltaTime;
			}
			// Stops at 0, or up to one frame's step past it.
			if (boxPos <= 0) {
				moveBack = false;
			}
		}

		// When both are set, moveAway wins, though both steps already ran this frame.
		if (moveAway == true) {
			moveBack = false;
		}
		
		if (moveBack == true) {
			moveAway = false;
		}
	}
	
	void OnGUI (){
		GUI.skin = page2Skin;
		// An unmatched language leaves whatever background was last assigned to the shared skin.
		if (GlobalController.global.globalVariables.language == "Espanol") {
			GUI.skin.box.normal.background = page2SkinESP;
		} else if (GlobalController.global.globalVariables.language == "Portugues") {
			GUI.skin.box.normal.background = page2SkinBR;
		} else if (GlobalController.global.globalVariables.language == "English") {
			GUI.skin.box.normal.background = page2SkinENG;
		}
		GUI.Box (new Rect(boxPos, 0, Screen.width, Screen.height), "");
		if (achievements[0] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[0], achievementsTop[0], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[0]);
		}
		if (achievements[1] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[1], achievementsTop[1], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[1]);
		}
		if (achievements[2] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[2], achievementsTop[2], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[2]);
		}
		if (achievements[3] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[3], achievementsTop[3], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[3]);
		}
		if (achievements[4] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[4], achievementsTop[4], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[4]);
		}
		if (achievements[5] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[5], achievementsTop[5], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[5]);
		}
		if (achievements[6] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[6], achievementsTop[6], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[6]);
		}
		if (achievements[7] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[7], achievementsTop[7], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[7]);
		}
		if (achievements[8] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[8], achievementsTop[8], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[8]);
		}
		if (achievements[9] != null) {
			GUI.DrawTexture (new Rect(achievementsLeft[9], achievementsTop[9], achievementWidth * horizontalSpace, achievementHeight * verticalSpace), achievements[9]);
		}
		// Page2 slides right while Page1 returns from the left, both at 1000 pixels per second;
		// clearing Page1's nextPage stops any slide the other way.
		if (GUI.Button (new Rect (backLeft, buttonsTop, 92 * horizontalSpace, 151 * verticalSpace), backButton)) {
			SoundEffectsHelper.Instance.MakeTurnPageSound();
			moveAway = true;
			Page1.page1.prevPage = true;
			Page1.page1.nextPage = false;
		}
	}
}
