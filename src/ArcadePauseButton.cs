/*
 * Draws the top-left pause button; on a click while press is 0 it spawns the pause menu prefab,
 * pauses the music taken from ArcadeMusicScript, shows the banner and sets timeScale to 0. press
 * blocks further panels until ArcadePause calls ResetPress.
 */
using UnityEngine;
using System.Collections;

public class ArcadePauseButton : MonoBehaviour {

	public static ArcadePauseButton pause;
	public Texture2D pauseButton;
	public GameObject pauseMenu;
	public int press;
	public GUISkin gameOverSkin;
	public float verticalSpace;
	public float horizontalSpace;
	public AudioSource backMusic;

	void Awake(){
		pause = this;
		horizontalSpace = Screen.width/1920f;
		verticalSpace = Screen.height/1080f;
	}

	// Use this for initialization
	void Start () {
		backMusic = ArcadeMusicScript.music.gameObject.GetComponent<AudioSource> ();
	}
	
	void OnGUI(){
		GUI.skin = gameOverSkin;
		if(GUI.Button(new Rect(0f, 0f, 82f*horizontalSpace, 82f*verticalSpace), pauseButton)){
			if(press == 0){
				Instantiate(pauseMenu, gameObject.transform.position, Quaternion.identity);
				backMusic.audio.Pause();
				AdsCallScript.adsCall.bannerView.Show();
				Time.timeScale = 0f;
				press ++;
			}
		}

	}

	IEnumerator Wait(){
		yield return new WaitForSeconds (1f);
	}

	public void ResetPress(){
		press = 0;
	}
}
