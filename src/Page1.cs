/*
 * Shows the first page of achievements as a sliding panel: up to ten pictures in a two-column grid
 * over a background chosen by language. Awake picks the picture set for the saved language, and
 * Start lays out the grid from a 1920x1080 reference and parks everything one screen width to the
 * right. Four flags drive Update: moveAway and moveBack move the page between hidden-right and on
 * screen, while nextPage and prevPage move it between on screen and hidden-left so it can give way
 * to Page2. The back and forward buttons set these flags here and on the main buttons or Page2.
 */
using UnityEngine;

public class Page1 : MonoBehaviour {
	public static Page1 page1;
	public GUISkin page1Skin;
	public Texture2D page1SkinESP;
	public Texture2D page1SkinBR;
	public Texture2D page1SkinENG;
	/// <summary>
	/// The set in use, copied from one language array in Awake; ShrimpReloadedScript.Unlocker sets
	/// some entries to null.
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
	/// <summary>
	/// nextPage slides left off screen to make room for Page2; prevPage slides back from the left
	/// to 0.
	/// </summary>
	public bool nextPage;
	public bool prevPage;
	// Use this for initialization
	void Awake (){
		page1 = this;
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
		// This ten-slot array replaces any assigned in the Inspector, so each language array needs
		// at least ten entries; GlobalController.global must already be set when this Awake runs.
		achievements = new Texture2D[10];
		// The language is read only here, so switching it later changes the page background in
		// OnGUI but not these pictures.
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
	
		// Two columns meet at the screen center; Screen.width/2 is integer division, and at 1920
		// wide the left column starts at 960 - 909 = 51 and the right at 960.
		achievementsLeft[0] = Screen.width/2 - achievementWidth * horizontalSpace;
		achievementsTop[0] = 170 * verticalSpace;

		achievementsLeft[1] = Screen.width/2;
		achievementsTop[1] = achievementsTop[0];

		achievementsLeft[2] = Screen.width/2 - achievementWidth * horizontalSpace;
		// Each row sits one picture height below the last, so at 1080 high the five rows start at
		// 170, 343, 516, 689 and 862.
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
		// Mirrors the back button: 40 reference pixels in from the right edge for a 92-wide
		// button, giving x 1788 at 1920 wide.
		forwardLeft = Screen.width - 92 * horizontalSpace - 40 * horizontalSpace;

		// boxPos starts at 0, so this and the loop below park the whole page one screen width to
		// the right.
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
			if (boxPos <= 0) {
				moveBack = false;
			}
		}

		if (nextPage){
			boxPos -= 1000 * Time.deltaTime;
			backLeft -= 1000 * Time.deltaTime;
			forwardLeft -= 1000 * Time.deltaTime;
			for (int i=0; i<achievementsLeft.Length; i++) {
				achievementsLeft[i] -= 1000 * Time.deltaTime;
			}
			// Stops once the page is a full screen width to the left, hidden past the left edge.
			if (boxPos <= -1*Screen.width) {
				nextPage = false;
			}
		}
		
		if (prevPage){
			boxPos += 1000 * Time.deltaTime;
			backLeft += 1000 * Time.deltaTime;
			forwardLeft += 1000 * Time.deltaTime;
			for (int i=0; i<achievementsLeft.Length; i++) {
				achievementsLeft[i] += 1000 * Time.deltaTime;
			}

			// Returns from the left and stops at 0, or up to one frame's step past it.
			if (boxPos >= 0){
				prevPage = false;
			}
		}

		// Only one motion survives, in the priority moveAway, moveBack, nextPage, prevPage; the
		// steps above already ran for every flag set this frame.
		if (moveAway == true) {
			moveBack = false;
			nextPage = false;
			prevPage = false;
		}
		
		if (moveBack == true) {
			moveAway = false;
			nextPage = false;
			prevPage = false;
		}
		if (nextPage == true) {
			moveAway = false;
			moveBack = false;
			prevPage = false;
		}
		if (prevPage == true) {
			moveAway = false;
			nextPage = false;
			moveBack = false;
		}
	}

	void OnGUI (){
		GUI.skin = page1Skin;
		// The skin asset is shared, so each language sets its own background.
		if (GlobalController.global.globalVariables.language == "Espanol") {
			GUI.skin.box.normal.background = page1SkinESP;
		} else if (GlobalController.global.globalVariables.language == "Portugues") {
			GUI.skin.box.normal.background = page1SkinBR;
		} else if (GlobalController.global.globalVariables.language == "English") {
			GUI.skin.box.normal.background = page1SkinENG;
		}
		GUI.Box (new Rect(boxPos, 0, Screen.width, Screen.height), "");
		// Slots nulled by Unlocker are skipped, leaving the background visible in that cell.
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
		if (GUI.Button (new Rect (backLeft, buttonsTop, 92 * horizontalSpace, 151 * verticalSpace), backButton)) {
			SoundEffectsHelper.Instance.MakeTurnPageSound();
			moveAway = true;
			MainButtonsScript.controller.moveBack = true;
			MainButtonsScript.controller.moveAway = false;
		}
		// Page1 slides left while Page2 slides in from the right at the same speed, so the two
		// move as one.
		if (GUI.Button (new Rect (forwardLeft, buttonsTop, 92 * horizontalSpace, 151 * verticalSpace), forwardButton)) {
			SoundEffectsHelper.Instance.MakeTurnPageSound();
			nextPage = true;
			Page2.page2.moveBack = true;
			Page2.page2.moveAway = false;
		}
	}
}
