/*
 * Draws a pause button in the top-left corner. Pressing it creates the pause menu, pauses the
 * background music and sets Time.timeScale to 0. The press counter blocks a second menu until
 * ResetPress sets it back to 0. The player control also sets press to 1 at game over, which
 * disables pausing.
 */
using UnityEngine;
using System.Collections;

public class PauseButton : MonoBehaviour {
	public static PauseButton pause;
	public Texture2D pauseButton;
	public GameObject pauseMenu;
	public int press;
	public GUISkin gameOverSkin;
	public float verticalSpace;
	public float horizontalSpace;
	public AudioSource backMusic;
	public GameObject music;

	void Awake () {
		pause = this;
		horizontalSpace = Screen.width / 1920f;
		verticalSpace = Screen.height / 1080f;
		// If no object is assigned in the Inspector, it is looked up by this exact object name.
		if (music == null) { music = GameObject.Find("Boss Fight Music"); }
		backMusic = music.GetComponent<AudioSource>();
	}
	void OnGUI () {
		GUI.skin = gameOverSkin;
		// press is checked after GUI.Button, so the button still draws and registers the click
		// while pausing is blocked.
		if (GUI.Button (new Rect (0, 0, (82 * horizontalSpace), (82 * verticalSpace)), pauseButton)&& press == 0) {
			Instantiate(pauseMenu, gameObject.transform.position, Quaternion.identity);				// Instantiate the pause menu
			backMusic.audio.Pause();
			Time.timeScale = 0;			// Stops time, Really? That's it? this 3 lines did all the job, amazing!
			press += 1;
		}
	}
	IEnumerator Wait(){
		yield return new WaitForSeconds (1);
	}
	/// <summary>
	/// Makes the pause button usable again by clearing the counter.
	/// </summary>
	public void ResetPress(){
		press = 0;
	}
}
