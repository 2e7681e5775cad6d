/*
 * Draws an options panel with Unity's immediate-mode GUI that slides in and out sideways and lets
 * the player pick one of three languages and toggle music and sound effects. Every position is
 * laid out on a 1920x1080 reference, scaled to the real screen, then shifted one screen width
 * right so the panel starts hidden. Update slides the panel according to the moveAway and moveBack
 * flags, which the back button and other scripts set. OnGUI reads and writes the shared settings
 * on GlobalController.global and calls Save after each change.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake; other scripts reach the panel through it.
	/// </summary>
	public static Options options;
	public GUISkin optionsSkin;
	public Texture2D optionsSkinESP;
	public Texture2D optionsSkinBR;
	public Texture2D optionsSkinENG;
	/// <summary>
	/// Indexed by language slot: 0 English, 1 Espanol, 2 Portugues, matching languageLeft;
	/// languageHigh holds the picture for the selected one.
	/// </summary>
	public Texture2D[] language;
	public Texture2D[] languageHigh;
	public Texture2D backButton;
	public Texture2D musicButton;
	public Texture2D musicButtonHigh;
	float horizontalSpace;
	float verticalSpace;
	float languageTop;
	float[] languageLeft;
	/// <summary>
	/// Slot 0 holds the music toggle and slot 1 the sound effects toggle; both share musicTop.
	/// </summary>
	float[] musicLeft;
	float musicTop;
	/// <summary>
	/// Left edge of the background box: 0 means fully on screen, Screen.width means hidden off the
	/// right edge.
	/// </summary>
	float boxPos;
	float backLeft;
	/// <summary>
	/// Sizes in reference pixels for 1920x1080, multiplied by the scale factors when drawn.
	/// </summary>
	int languageWidth = 394;
	int languageHeight = 112;
	int musicWidth = 113;
	int musicHeight = 105;
	/// <summary>
	/// moveAway slides right off screen and moveBack slides left onto it; Update clears each at its
	/// end and lets only one run.
	/// </summary>
	public bool moveAway;
	public bool moveBack;

	void Awake(){
		options = this;
		// Scale factors from the 1920x1080 reference; on a 1280x720 screen both are about 0.667,
		// so a 394-wide language button draws about 263 pixels wide.
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}

	// Use this for initialization
	void Start (){
		languageLeft = new float[3];
		musicLeft = new float[2];

		languageTop = 428 * verticalSpace;
		// Measured from the bottom edge, so at 1080 high both toggles sit at y 725.
		musicTop = Screen.height - 355 * verticalSpace;
		musicLeft[0] = 545 * horizontalSpace;
		// At 1920 wide the sound toggle sits 395 in from the right, at x 1525.
		musicLeft[1] = Screen.width - 395 * horizontalSpace;
		languageLeft[0] = 236 * horizontalSpace;
		// Buttons are 132 reference pixels apart, so at 1920 wide they start at 236, 762 and 1288.
		languageLeft[1] = languageLeft[0] + horizontalSpace * (132+languageWidth);
		languageLeft[2] = languageLeft[1] + horizontalSpace * (132+languageWidth);
		backLeft = 40 * horizontalSpace;

		// boxPos starts at its default 0, so this and the loops below move every element one
		// screen width right, off screen, until moveBack slides it in.
		boxPos += Screen.width;
		backLeft += Screen.width;
		for (int i=0; i<languageLeft.Length;i++){
			languageLeft[i] += Screen.width;
		}
		for (int i=0; i<musicLeft.Length;i++){
			musicLeft[i] += Screen.width;
		}
	}

	// Update is called once per frame
	void Update (){
		if (moveAway){
			// Moves 1000 screen pixels per second at any resolution, so crossing a 1920-wide
			// screen takes about 1.9 seconds.
			boxPos += 1000 * Time.deltaTime;
			backLeft += 1000 * Time.deltaTime;
			for (int i=0; i<languageLeft.Length;i++){
				languageLeft[i] += 1000 * Time.deltaTime;
			}
			for (int i=0; i<musicLeft.Length;i++){
				musicLeft[i] += 1000 * Time.deltaTime;
			}
			// Stops on the first frame that reaches or passes the edge, so the final position can
			// overshoot by one frame's step.
			if (boxPos >= Screen.width){
				moveAway = false;
			}
		}
		
		if (moveBack){
			boxPos -= 1000 * Time.deltaTime;
			backLeft -= 1000 * Time.deltaTime;
			for (int i=0; i<languageLeft.Length;i++){
				languageLeft[i] -= 1000 * Time.deltaTime;
			}
			for (int i=0; i<musicLeft.Length;i++){
				musicLeft[i] -= 1000 * Time.deltaTime;
			}
			if (boxPos <= 0) {
				moveBack = false;
			}
		}
		// If both flags are set, moveAway wins and moveBack is cleared, though both steps above
		// already ran this frame.
		if (moveAway == true) {
			moveBack = false;
		}
		if (moveBack == true) {
			moveAway = false;
		}
	}

	void OnGUI (){
		// GUI.skin is shared, so the box background is swapped per language before drawing; an
		// unmatched language keeps whatever background was assigned last.
		GUI.skin = optionsSkin;
		if (GlobalController.global.globalVariables.language == "Espanol") {
			GUI.skin.box.normal.background = optionsSkinESP;
		} else if (GlobalController.global.globalVariables.language == "Portugues") {
			GUI.skin.box.normal.background = optionsSkinBR;
		} else if (GlobalController.global.globalVariables.language == "English") {
			GUI.skin.box.normal.background = optionsSkinENG;
		}
		GUI.Box (new Rect(boxPos, 0, Screen.width, Screen.height), "");

		// The current language is drawn highlighted and its click result is ignored; the other two
		// switch language and save. Each block rereads the language, so after a click here a later
		// matching block also draws in the same pass.
		if (GlobalController.global.globalVariables.language == "English") {
			GUI.Button (new Rect (languageLeft[0], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), languageHigh[0]);
			if (GUI.Button (new Rect (languageLeft [1], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [1])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "Espanol";
				GlobalController.global.Save ();
			}
			if (GUI.Button (new Rect (languageLeft [2], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [2])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "Portugues";	
				GlobalController.global.Save ();
			}
		}
		if (GlobalController.global.globalVariables.language == "Espanol") {
			GUI.Button (new Rect (languageLeft[1], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), languageHigh[1]);
			if (GUI.Button (new Rect (languageLeft [0], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [0])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "English";
				GlobalController.global.Save ();
			}
			if (GUI.Button (new Rect (languageLeft [2], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [2])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "Portugues";	
				GlobalController.global.Save ();
			}
		}
		if (GlobalController.global.globalVariables.language == "Portugues") {
			GUI.Button (new Rect (languageLeft[2], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), languageHigh[2]);
			if (GUI.Button (new Rect (languageLeft [1], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [1])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "Espanol";
				GlobalController.global.Save ();
			}
			if (GUI.Button (new Rect (languageLeft [0], languageTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), language [0])) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.language = "English";	
				GlobalController.global.Save ();
			}
		}

		// Each toggle shows musicButtonHigh while on and musicButton while off; a click flips the
		// setting and saves it.
		if (GlobalController.global.globalVariables.musicEnabled) {	
			if (GUI.Button (new Rect(musicLeft[0], musicTop, musicWidth * horizontalSpace, musicHeight * verticalSpace), musicButtonHigh)) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.musicEnabled = false;
				GlobalController.global.Save ();
			}
		} else {
			if (GUI.Button (new Rect(musicLeft[0], musicTop, musicWidth * horizontalSpace, musicHeight * verticalSpace), musicButton)) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.musicEnabled = true;
				GlobalController.global.Save ();
			}
		}

		if (GlobalController.global.globalVariables.soundsEnabled) {	
			if (GUI.Button (new Rect(musicLeft[1], musicTop, musicWidth * horizontalSpace, musicHeight * verticalSpace), musicButtonHigh)) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.soundsEnabled = false;
				GlobalController.global.Save ();
			}
		} else {
			if (GUI.Button (new Rect(musicLeft[1], musicTop, musicWidth * horizontalSpace, musicHeight * verticalSpace), musicButton)) {
				SoundEffectsHelper.Instance.MakeButtonSound();
				GlobalController.global.globalVariables.soundsEnabled = true;
				GlobalController.global.Save ();
			}
		}

		// Sends this panel off to the right and sets MainButtonsScript.controller.moveBack,
		// clearing its moveAway so the two flags there do not compete.
		if (GUI.Button (new Rect (backLeft, 15 * verticalSpace, 92 * horizontalSpace, 151 * verticalSpace), backButton)) {
			SoundEffectsHelper.Instance.MakeTurnPageSound();
			moveAway = true;
			MainButtonsScript.controller.moveBack = true;
			MainButtonsScript.controller.moveAway = false;
		}
	}
}
