using UnityEngine;

[RequireComponent(typeof (PlatformerCharacter2D))]
public class Platformer2DUserControl : MonoBehaviour
{
	private PlatformerCharacter2D character;				// The character we're gonna move
	private float h = 10f;									// You can set a default h here if you want, we recommend not, because by the time we
	public GameObject gameOverScreen;
	private bool gameOver;
	// get to here the speed regulator must have already set a speed
	void Awake() { character = GetComponent<PlatformerCharacter2D>(); }	// Just defines which is the character we're gonna move

	
	void FixedUpdate()
	{
		// h is overwritten every physics step, so setH only lasts until the next FixedUpdate.
		h = SpeedRegulatorScript.spdRegul.camRPS;							// With this line we're passing to h the current speed that is on the speed regulator
		// Casting truncates, so any speed below 1 after division counts as stopped.
		if ((int)getH () <= 0) {
			h = 0;
			// Setting press to 1 disables the pause button once the run is over.
			PauseButton.pause.press = 1;
			// The flag keeps the game over screen from spawning on every later physics step.
			if(!gameOver){
				Instantiate(gameOverScreen, gameObject.transform.position, Quaternion.identity);				// Instantiate the game over screen
				gameOver = true;
				ControllerScript.cityController.gameOver = true;
				character.gameOver = true;
			}
			Destroy(gameObject, 1);
		}
		character.Move(h/ControllerScript.cityController.division);			// This is the call that makes move the character, it may be redundant but i can't figure it out how to change it without changing +500 lines
	}
	public float getH(){
		return h / ControllerScript.cityController.division;				// Here is how we can modify the speed of the character
	}
	public void setH(float newSpeed){												// If you do setH(10) you can reset the character's speed to 10
		h = newSpeed;
	}
}
