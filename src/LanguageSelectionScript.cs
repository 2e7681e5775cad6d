/*
 * Draws a full-screen language picker with the immediate-mode GUI, sized against a 1920x1080
 * layout. Awake computes the scale factors before Start uses them to place three buttons side by
 * side. Picking a button stores its language name on the global settings, saves, and loads the
 * main menu.
 */
using UnityEngine;

public class LanguageSelectionScript : MonoBehaviour 
{
	public GUISkin	languageSkin;
	public Texture2D english;
	public Texture2D spanish;
	public Texture2D portugues;
	public float verticalSpace;
	public float horizontalSpace;

	private float langsTop;
	private float[] langsLeft;
	private float langScreenWidth = 1280;
	private float langScreenHeight = 685;
	private float languageWidth = 394;
	private float languageHeight = 112;

	void Awake()
	{
		// Any values set on these public fields beforehand are overwritten here; on a 1280x720
		// screen both come out near 0.667.
		horizontalSpace = (Screen.width/1920f);
		verticalSpace = (Screen.height/1080f);
	}

	// Use this for initialization
	void Start () 
	{
		langsLeft = new float[3];
		// The middle button is centred, and the other two sit one button width to each side. At
		// 1920x1080 the lefts are 369, 763 and 1157. Screen.width/2 is integer division. The top
		// is 540 + 112 = 652, just below the screen centre.
		langsLeft[1] = Screen.width/2 - (languageWidth * horizontalSpace/2);
		langsLeft[0] = langsLeft[1] - languageWidth * horizontalSpace;
		langsLeft[2] = langsLeft[1] + languageWidth * horizontalSpace;
		langsTop = (Screen.height/2) + (languageHeight * verticalSpace);
	}

	void OnGUI()
	{
		GUI.skin = languageSkin;
		
		// Backing panel, 1280x685 reference pixels centred on screen; at 1920x1080 its corner is
		// at 320, 197.5.
		GUI.Box(new Rect((Screen.width/2) - ((langScreenWidth * horizontalSpace)/2), (Screen.height/2) - (langScreenHeight * verticalSpace)/2, langScreenWidth * horizontalSpace, langScreenHeight * verticalSpace), string.Empty);
		
		if(GUI.Button(new Rect(langsLeft[0], langsTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), english))
		{
			GlobalController.global.globalVariables.language = "English";
			GlobalController.global.Save();
			Application.LoadLevel("Main menu");
		}
		
		if(GUI.Button(new Rect(langsLeft[1], langsTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), spanish))
		{
			GlobalController.global.globalVariables.language = "Espanol";
			GlobalController.global.Save();
			Application.LoadLevel("Main menu");			
		}

		if(GUI.Button(new Rect(langsLeft[2], langsTop, languageWidth * horizontalSpace, languageHeight * verticalSpace), portugues))
		{
			GlobalController.global.globalVariables.language = "Portugues";
			GlobalController.global.Save();
			Application.LoadLevel("Main menu");
		}
	}
}
