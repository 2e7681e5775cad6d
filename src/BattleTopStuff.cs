/*
 * Draws the tank's health bar on every GUI pass: a frame, a background and a fill whose width is
 * healthSize. All three are laid out on a 1920x1080 reference and scaled to the screen.
 */
using UnityEngine;

public class BattleTopStuff : MonoBehaviour {

	public static BattleTopStuff topInstance;

	float horizontalSpace;
	float verticalSpace;

	public Texture2D boxHealth, boxBottom;
	public Texture2D health;

	public float healthSize = 500;


	// Use this for initialization
	void Awake()
	{
		topInstance = this;
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}

	void OnGUI () 
	{
		GUI.DrawTexture(new Rect( Screen.width/2 - 255*horizontalSpace ,10*verticalSpace ,510*horizontalSpace ,50*verticalSpace),boxHealth, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect( Screen.width/2 - 250*horizontalSpace ,15*verticalSpace ,500*horizontalSpace ,40*verticalSpace),boxBottom, ScaleMode.StretchToFill);
		// A healthSize of 500 fills the bar, and each 50 taken off shortens it by a tenth.
		GUI.DrawTexture(new Rect( Screen.width/2 - 250*horizontalSpace ,15*verticalSpace ,healthSize*horizontalSpace ,40*verticalSpace),health, ScaleMode.StretchToFill);
	}
}
