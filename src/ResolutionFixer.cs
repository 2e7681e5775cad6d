/*
 * Once at startup, moves two HUD objects to fixed positions when the screen is narrower than 16:9.
 * For example, 1024x768 gives 1.33 and 1680x1050 gives 1.6, so both are moved, while 1920x1080
 * gives 1.78 and keeps the default layout.
 */
using UnityEngine;

public class ResolutionFixer : MonoBehaviour {
	public GameObject guiCoffeCounter;
	public GameObject guiSpeed;
	float aspectRatio;
	float screenWidth;
	float screenHeight;
	// Use this for initialization
	void Awake () {
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// Both values are floats, so this is true division.
		aspectRatio = screenWidth/screenHeight;
		if (aspectRatio < 1.7f) {
			guiCoffeCounter.gameObject.transform.position = new Vector3 (0.2f, 0.085f, 1);
			guiSpeed.gameObject.transform.position = new Vector3 (0.8f, 0.07f, 1);
		}
	}
}
