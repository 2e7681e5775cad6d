/*
 * Draws the left HUD with immediate-mode GUI: a background strip, the coffee icon with the
 * remaining count, and a shake button whose texture follows ShakeScript's up flag. Touches handled
 * in OnGUI drive play: touching the coffee icon calls ArcadeCoffeeButton.UseCoffee, and touching
 * the shake button sets ShakeScript.hit.
 */
using UnityEngine;

public class ArcadeCityUI : MonoBehaviour {

	public static ArcadeCityUI arcUI;
	public Font rollingFont;
	public Texture2D background;
	public Texture2D coffee;
	public Texture2D[] changeButtons;
	private float verticalSpace;
	private float horizontalSpace;
	private Rect[] UIStuff;
	private bool coffeeEnabled = true;
	private float restoreTime;
	private float waitTime = 0.2f;

	// Use this for initialization
	void Awake () {
		arcUI = this;
		// Scales come from a 1920x1080 layout, so on 1280x720 both are 2/3 and the 174-unit coffee
		// icon becomes 116 px.
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
		UIStuff = new Rect[3];
		UIStuff[0] = new Rect(10f*horizontalSpace, Screen.height - 184f*verticalSpace, 174f*horizontalSpace, 174f*verticalSpace);
		UIStuff[1] = new Rect(10f*horizontalSpace, (Screen.height/2) - 92f*verticalSpace, 184f*horizontalSpace, 184f*verticalSpace);
	}
	
	void Start () {	}

	void Update(){
		// After a drink the button stays locked for 0.2 s; only a touch's first frame drinks, so one
		// held touch does not spend several drinks.
		if(!coffeeEnabled){
			restoreTime += Time.deltaTime;
			if(restoreTime > waitTime){
				coffeeEnabled = true;
				restoreTime = 0f;
			}
		}
	}

	void OnGUI(){
		GUI.skin.label.font = rollingFont;
		GUI.skin.label.fontSize = (int)(135f*horizontalSpace);
		GUI.DrawTexture(new Rect(0f, 0f, 192f*horizontalSpace, Screen.height), background);
		GUI.DrawTexture (UIStuff [0], coffee);
		GUI.Label(new Rect(60f*horizontalSpace, Screen.height - 184f*verticalSpace, 174f*horizontalSpace, 174f*verticalSpace), CoffeeCounterScript.counter.coffeeCounter.ToString());
		if(ShakeScript.shakeInstance.up)
			GUI.DrawTexture (UIStuff [1], changeButtons[1]);
		else
			GUI.DrawTexture (UIStuff [1], changeButtons[0]);
		foreach(Touch touch in Input.touches){
			// Touch y counts from the bottom while GUI rects count from the top, hence the flip.
			if(UIStuff[0].Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))){
				if(coffeeEnabled && touch.phase == TouchPhase.Began){
					ArcadeCoffeeButton.coffeeButton.UseCoffee();
					coffeeEnabled = false;
				}
			}
			// Hit is set on every frame a touch is inside, not only on its first frame.
			if(UIStuff[1].Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))){
				ShakeScript.shakeInstance.hit = true;
			}
		}
	}

}
