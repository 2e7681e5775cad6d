/*
 * Draws a top-right panel with an RPS label from ArcadeCityController.showSpeed truncated to an
 * integer; positions scale from a 1920x1080 layout and are offset from the right edge.
 */
using UnityEngine;

public class ArcadeTopRPS : MonoBehaviour {

	public Font rollingFont;
	public Texture2D mirror;
	private float verticalSpace;
	private float horizontalSpace;

	void Awake(){
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}

	void OnGUI(){
		GUI.skin.label.font = rollingFont;
		GUI.skin.label.fontSize = (int)(50f*horizontalSpace);
		GUI.DrawTexture (new Rect (Screen.width - 400f*horizontalSpace, 10f*verticalSpace, 400f*horizontalSpace, 128f*verticalSpace), mirror);
		GUI.Label (new Rect (Screen.width - 325f*horizontalSpace, 35f*verticalSpace, Screen.width, 150f*verticalSpace), "RPS: " + (int)ArcadeCityController.arcadeController.showSpeed);
	}
}
