using UnityEngine;

/// <summary>
/// Draws the story run's time bar and tap-speed bar with immediate-mode GUI, laid out on a
/// 1920x1080 reference scaled to the actual screen.
/// </summary>
public class CityTopStuff : MonoBehaviour {

	public static CityTopStuff topInstance;
	
	/* Time Bar Stuff */
	public Texture2D boxTime;
	public Texture2D boxBottom;
	public Texture2D timeBar;
	public float timeSize = 500f;
	public Texture2D boxTapSpeed;
	public Texture2D[] tapSpeedTextures;
	private Texture2D tapSpeed;
	public float impulseSize = 400f;
	private float maxImpulseSize = 400f;
	
	public int movingType;
	private float verticalSpace;
	private float horizontalSpace;
	
	private void Awake() {
		topInstance = this;
		
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}
	
	private void OnGUI() {
		/* Remaining Time */
		GUI.DrawTexture(new Rect(Screen.width/2 - 255f*horizontalSpace, 10f*verticalSpace, 510f*horizontalSpace, 50f*verticalSpace), boxTime, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width/2 - 250f*horizontalSpace, 15f*verticalSpace, 500f*horizontalSpace, 40f*verticalSpace), boxBottom, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect(Screen.width/2 - 250f*horizontalSpace, 15f*verticalSpace, timeSize*horizontalSpace, 40f*verticalSpace), timeBar, ScaleMode.StretchToFill);
		
		/* Tap Speed */
		GUI.DrawTexture(new Rect(Screen.width - 415f*horizontalSpace, 140f*verticalSpace, 410f*horizontalSpace, 30f*verticalSpace), boxTapSpeed, ScaleMode.StretchToFill);
		// Same clamp and thresholds as ArcadeTopStuff: lower impulse means a higher movingType.
		if(impulseSize > maxImpulseSize) impulseSize = maxImpulseSize;
		if(impulseSize < 10) impulseSize = 10;
		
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
