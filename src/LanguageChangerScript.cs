/*
 * Draws a language picker panel in the bottom-right corner. The button for the current language is
 * drawn with its highlighted texture, and its click result is ignored. Clicking the other button
 * writes that language name into the global settings and saves them. The setting is compared as an
 * exact string, "English" or "Espanol".
 */
using UnityEngine;

public class LanguageChangerScript : MonoBehaviour {
	public static LanguageChangerScript langChanger;
	public GUISkin languageSkin;
	public Texture2D english;
	public Texture2D spanish;
	public Texture2D englishHigh;
	public Texture2D spanishHigh;
	public float verticalSpace;
	public float horizontalSpace;

	private float realLangWidth;
	private float realLangHeight;
	private float langScreenWidth = 685;
	private float langScreenHeight = 251;
	void Awake(){
		langChanger = this;
		horizontalSpace = Screen.width / 1920f;
		verticalSpace = Screen.height / 1080f;
		realLangWidth = langScreenWidth * horizontalSpace;
		realLangHeight = langScreenHeight * verticalSpace ;
	}
	void OnGUI(){
		GUI.skin = languageSkin;
		// The panel's right edge is 100 reference pixels from the screen edge and its bottom is 50
		// reference pixels above the bottom of the screen.
		GUI.Box (new Rect (Screen.width - realLangWidth - 100*horizontalSpace, Screen.height - realLangHeight - 50 * verticalSpace , realLangWidth, realLangHeight), string.Empty);
		if (GlobalController.global.globalVariables.language == "English") {
			// The result of this button is discarded, so clicking the language already chosen does
			// nothing.
			GUI.Button(new Rect(Screen.width - realLangWidth - 75 * horizontalSpace, Screen.height - 160 * verticalSpace, 323 * horizontalSpace, 91 * verticalSpace), englishHigh);
		}else if(GUI.Button(new Rect(Screen.width - realLangWidth - 75 * horizontalSpace, Screen.height - 160 * verticalSpace, 323 * horizontalSpace, 91 * verticalSpace), english)){
			GlobalController.global.globalVariables.language = "English";
			// Save runs once per click, right after the setting changes.
			GlobalController.global.Save();
		}
		if (GlobalController.global.globalVariables.language == "Espanol") {
			// The Spanish button is placed from the right screen edge, while the English button is
			// placed from the panel's width.
			GUI.Button(new Rect(Screen.width - 450 * horizontalSpace, Screen.height - 160 * verticalSpace, 323 * horizontalSpace, 91 * verticalSpace), spanishHigh);
		}else if(GUI.Button(new Rect(Screen.width - 450 * horizontalSpace, Screen.height - 160 * verticalSpace, 323 * horizontalSpace, 91 * verticalSpace), spanish)){
			GlobalController.global.globalVariables.language = "Espanol";
			GlobalController.global.Save();
		}
	}
}
