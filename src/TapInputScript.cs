/*
 * Turns taps into changes of the tap bar. OnGUI sets press from the mouse button while the level's
 * pause button reads 0. Update then rewards quick presses: within 0.2 seconds of the last one adds
 * 20, and within 0.5 adds 5. An idle stretch between 1 and 3 seconds subtracts 10 per frame.
 * AddImpulse routes every change to the City or arcade HUD.
 */
using UnityEngine;

public class TapInputScript : MonoBehaviour {
	
	private Rect screenSpace;
	public bool press;
	
	/* Tiempo de decremento */ 
	private float actualTime;
	private float[] waitTimes;
	/* Tiempo de decremento */ 
	
	private void Awake() {
		waitTimes = new float[4];
	}
	
	private void Start() {
		waitTimes[0] = 0.2f;
		waitTimes[1] = 0.5f;
		
		waitTimes[2] = 1f;
		waitTimes[3] = 3f;
	}
	
	private void Update() {
		
		if(press) {
			
			// actualTime counts idle time since the last press: presses 0.3 s apart add 5, 0.6 s
			// apart add nothing, and each press resets it.
			if(actualTime <= waitTimes[0]) {
				AddImpulse(20f);
			}
			else if(actualTime <= waitTimes[1]) {
				AddImpulse(5f);
			}
			
			actualTime = 0f;
		}
		
		else {
			actualTime+=Time.deltaTime;
		
			// Decay is per frame, not per second: at 60 fps the 1–3 s window spans about 120
			// frames, removing up to 1200; after 3 s idle it stops.
			if(actualTime >= waitTimes[2] && actualTime < waitTimes[3]) {
				AddImpulse(-10f);
			}
		}
	}
	
	/// <summary>
	/// The story level "City" has its own tap bar and pause button; every other level uses the
	/// arcade ones.
	/// </summary>
	private void AddImpulse(float amount) {
		if(Application.loadedLevelName == "City")
			CityTopStuff.topInstance.impulseSize+=amount;
		else
			ArcadeTopStuff.topInstance.impulseSize+=amount;
	}
	
	private void OnGUI() {
		screenSpace = new Rect(0f, 0f, Screen.width, Screen.height);
		
		// Input is read only while the matching pause button's press is 0.
		if((Application.loadedLevelName == "City" ? PauseButton.pause.press : ArcadePauseButton.pause.press) == 0)
		{
			foreach(Touch touch in Input.touches) {
				if(screenSpace.Contains(touch.position)) {
					press = true;
				}
				else {
					press = false;
				}
			}
			// This assignment overrides whatever the touch loop set, so press ends up following
			// mouse button 0 alone.
			if(Input.GetMouseButtonDown(0)) {
				press = true;
			}
			else {
				press = false;
			}
		}
	}
}
