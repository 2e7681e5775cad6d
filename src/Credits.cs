/*
 * Draws a credits page with Unity's immediate-mode GUI that slides horizontally on and off screen.
 * Layout is given in pixels of a 1920x1080 reference screen and scaled by the real screen size.
 * Start lays the page out one screen width to the right, so it begins hidden. Update moves it 1000
 * pixels per second while moveAway or moveBack is set, and the main menu sets moveBack to bring it
 * in. The back button slides this page out and the main menu back in.
 */
using UnityEngine;

public class Credits : MonoBehaviour {
	public static Credits credits;
	public GUISkin creditsSkin;
	public Texture2D[] creditBox;
	public Texture2D backButton;
	private float horizontalSpace;
	private float verticalSpace;
	private float boxPos;
	private float[] creditBoxLeft;
	private float[] creditBoxTop;
	private float backLeft;
	public bool moveAway = false;
	public bool moveBack = false;
	
	private int creditBoxWidth = 657;
	private int creditBoxHeight = 330;
	private int lastCreditWidth = 1392;
	private int lastCreditHeight = 157;
	
	// Use this for initialization
	void Awake () {
		credits = this; 
		// Scale factors from the 1920x1080 reference, for example 1280 wide gives 0.667 and
		// 1920x1080 gives 1 on both axes.
		horizontalSpace = Screen.width / 1920f;
		verticalSpace = Screen.height / 1080f;
	}//end awake
	
	void Start(){
		creditBoxLeft = new float[5];
		creditBoxTop = new float[5];
		creditBoxTop[0] = 171 * verticalSpace;
		// The second row starts one box height plus a 21 pixel gap below the first, so at 1080
		// tall it sits at 171 + 351 = 522.
		creditBoxTop[1] = creditBoxTop[0] + (verticalSpace * (21 + creditBoxHeight));
		creditBoxTop[2] = creditBoxTop[0];
		creditBoxTop[3] = creditBoxTop[1];
		// The wide last credit is anchored 42 reference pixels above the bottom, so at 1080 tall
		// it sits at 1080 - 199 = 881.
		creditBoxTop[4] = Screen.height - (verticalSpace * (42 + lastCreditHeight));
		// The left column ends 38 reference pixels left of centre, so at 1920 wide it starts at
		// 960 - 695 = 265. The right column mirrors it at 960 + 38 = 998.
		creditBoxLeft[0] = Screen.width / 2 - ( horizontalSpace * (38 + creditBoxWidth));
		creditBoxLeft[1] = creditBoxLeft[0];
		creditBoxLeft[2] = Screen.width / 2 + ( horizontalSpace * 38);
		creditBoxLeft[3] = creditBoxLeft[2];
		creditBoxLeft[4] = creditBoxLeft[0];
		backLeft = 40 * horizontalSpace;
		// boxPos starts at 0, so this places the background exactly one screen width to the right.
		// The buttons are shifted by the same amount just below.
		boxPos += Screen.width;
		backLeft += Screen.width;
		for (int i = 0; i < creditBoxLeft.Length; i++) {
			creditBoxLeft [i] += Screen.width;
		}
	}
	
	void Update(){
		if (moveAway) {
			boxPos += 1000*Time.deltaTime;
			backLeft += 1000*Time.deltaTime;
			for (int i = 0; i < creditBoxLeft.Length; i++) {creditBoxLeft [i] += 1000*Time.deltaTime;}
			// The step is not clamped, so the page can stop up to one frame's movement past the
			// screen edge.
			if (boxPos >= Screen.width) { moveAway = false; }
		}
		if (moveBack) {
			boxPos -= 1000*Time.deltaTime;
			backLeft -= 1000*Time.deltaTime;
			for (int i = 0; i < creditBoxLeft.Length; i++) {creditBoxLeft [i] -= 1000*Time.deltaTime;}
			if (boxPos <= 0) { moveBack = false; }
		}
		// If both flags are set in the same frame, moveAway wins because moveBack is cleared
		// first.
		if (moveAway) { moveBack = false; }
		if (moveBack) { moveAway = false; }
	}
	
	void OnGUI(){
		GUI.skin = creditsSkin;
		
		GUI.Box (new Rect (boxPos, 0, Screen.width, Screen.height), string.Empty);
		
		if (GUI.Button (new Rect (creditBoxLeft [0], creditBoxTop[0], creditBoxWidth * horizontalSpace, creditBoxHeight * verticalSpace), creditBox [0])) { Application.OpenURL ("https://credits.example/artist-one"); }
		if (GUI.Button (new Rect (creditBoxLeft [1], creditBoxTop[1], creditBoxWidth * horizontalSpace, creditBoxHeight * verticalSpace), creditBox [1])) { Application.OpenURL ("http://credits.example/artist-two"); }
		if (GUI.Button (new Rect (creditBoxLeft [2], creditBoxTop[2], creditBoxWidth * horizontalSpace, creditBoxHeight * verticalSpace), creditBox [2])) { Application.OpenURL ("https://credits.example/artist-three"); }
		if (GUI.Button (new Rect (creditBoxLeft [3], creditBoxTop[3], creditBoxWidth * horizontalSpace, creditBoxHeight * verticalSpace), creditBox [3])) { Application.OpenURL ("https://credits.example/artist-four"); }
		if (GUI.Button (new Rect (creditBoxLeft [4], creditBoxTop[4], lastCreditWidth * horizontalSpace, lastCreditHeight * verticalSpace), creditBox [4])) { Application.OpenURL ("https://credits.example/artist-five"); }

		// The back button sits in the top left corner and moves with the page, because backLeft is
		// shifted along with the boxes.
		if (GUI.Button (new Rect (backLeft, 15 * verticalSpace, 92 * horizontalSpace, 151 * verticalSpace), backButton)) {
			SoundEffectsHelper.Instance.MakeTurnPageSound ();
			moveAway = true;
			// This hands control back to the main menu page and cancels any slide-out it still has
			// running.
			MainButtonsScript.controller.moveBack = true;
			MainButtonsScript.controller.moveAway = false;
		}
	}
}
