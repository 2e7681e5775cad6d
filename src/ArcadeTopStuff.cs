/*
 * Draws the arcade HUD on every GUI pass, scaling each rectangle from a 1920x1080 layout: the
 * distance read from ArcadeCityController, a framed bar filled to healthSize, and a right-side tap
 * bar. Awake publishes the instance through topInstance and computes the scale factors.
 * TapInputScript adds to impulseSize; OnGUI then clamps it, picks one of five textures and a
 * movingType by band, and draws the bar at that width.
 */
using UnityEngine;

public class ArcadeTopStuff : MonoBehaviour {


	/// <summary>
	/// Set in Awake so TapInputScript can reach impulseSize; the last instance to wake replaces any
	/// earlier one.
	/// </summary>
	public static ArcadeTopStuff topInstance;
	public Font rollingFont;
	
	/* Tap speed Bar Stuff */
	public Texture2D boxHealth;
	public Texture2D boxBottom;
	public Texture2D health;
	/// <summary>
	/// Fill width in 1920-wide reference pixels, drawn over the 500-wide bar bottom.
	/// </summary>
	public float healthSize = 500f;
	public Texture2D boxTapSpeed;
	public Texture2D[] tapSpeedTextures;
	private Texture2D tapSpeed;
	/// <summary>
	/// Tap bar width in reference pixels; OnGUI clamps it to 10 to maxImpulseSize before drawing.
	/// </summary>
	public float impulseSize = 400f;
	private float maxImpulseSize = 400f;
	
	public int movingType;
	private float verticalSpace;
	private float horizontalSpace;
	
	private void Awake() {
		topInstance = this;
		
		// On a 1280x720 screen both factors are 0.6667, so a 500-wide bar draws about 333 pixels
		// wide; they are computed once, so a later resolution change is not picked up.
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}
	
	private void OnGUI() {
		GUI.skin.label.font=rollingFont;
		// Font size follows the width factor only: 100 at 1920 wide, 66 at 1280.
		GUI.skin.label.fontSize=(int)(100f*horizontalSpace);
		
		/* Distance Meters */
		GUI.Label(new Rect(Screen.width/2 - 75f*horizontalSpace, 50f*verticalSpace, Screen.width, 150f*verticalSpace), (int)ArcadeCityController.arcadeController.distance + "m");
		
		/* Tap Speed */
		GUI.DrawTexture(new Rect(Screen.width/2 - 255f*horizontalSpace, 10f*verticalSpace, 510f*horizontalSpace, 50f*verticalSpace), boxHealth, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width/2 - 250f*horizontalSpace, 15f*verticalSpace, 500f*horizontalSpace, 40f*verticalSpace), boxBottom, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width/2 - 250f*horizontalSpace, 15f*verticalSpace, healthSize*horizontalSpace, 40f*verticalSpace), health, ScaleMode.StretchToFill);
		
		GUI.DrawTexture(new Rect(Screen.width - 415f*horizontalSpace, 140f*verticalSpace, 410f*horizontalSpace, 30f*verticalSpace), boxTapSpeed, ScaleMode.StretchToFill);
		// The clamp writes back to the field, so amounts added past either limit are lost rather
		// than carried.
		if(impulseSize > maxImpulseSize) impulseSize = maxImpulseSize;
		if(impulseSize < 10) impulseSize = 10;
		
		// Bands, for example: 250 selects texture 2 with movingType 3, and 360 selects texture 4
		// with movingType 1; tapSpeedTextures needs at least five entries.
		if(impulseSize <= 150f)
		{
			tapSpeed = tapSpeedTextures [0];
			movingType = 4;
		}
		else if(impulseSize <= 200f)
		{
			tapSpeed = tapSpeedTextures [1];
			movingType = 3;
		}
		else if(impulseSize <= 300f)
		{
			tapSpeed = tapSpeedTextures [2];
			movingType = 3;
		}
		else if(impulseSize <= 350f)
		{
			tapSpeed = tapSpeedTextures [3];
			movingType = 2;
		}
		else
		{
			tapSpeed = tapSpeedTextures [4];
			movingType = 1;
		}
		GUI.DrawTexture(new Rect(Screen.width - 410f*horizontalSpace, 145f*verticalSpace, impulseSize*horizontalSpace, 20f*verticalSpace), tapSpeed, ScaleMode.StretchToFill);
		/* Tap Speed */
	}
}
