/*
 * Runs the timed city level. Awake keeps a single instance, reads the difficulty, removes the menu
 * music and requests ads. Update then advances a 120-second timer, shrinks CityTopStuff.timeSize
 * by 25/6 each whole second, and, when time runs out, sets the pause flag and starts a coroutine.
 * That coroutine stores data through TemporaryData and loads the boss scene. While gameOver is
 * true, Update only stops watch spawning.
 */
using UnityEngine;
using System.Collections;

public class ControllerScript : MonoBehaviour {

	public static ControllerScript cityController; 

	private float gameTime = 120, timer;
	
	public bool gameOver;
	public int  maxRPS;

	public GameObject remainingTimeSprite;
		
	public string difficulty;
	public int division;
	
	/* Valores relacionados con el tiempo restante */
	private int lastNumber;
	public float scaleReductionRatio, scaleReduction;
	public int watchCount;
	/* Valores relacionados con el tiempo restante */
	
	public float realSpeed;
	
	private bool finish;
	
	public bool coffeAny;
	
	public GameObject camaron;
	public GameObject music;
	private AudioSource backMusic;
	
	private void Awake() {
		// Destroy is deferred to frame end, so a duplicate still runs the rest of this Awake.
		if(cityController != null) Destroy (gameObject);
		else cityController = this;
		
		division = DifficultyScript.difficultyClass.difficulty;
		DifficultyManager(division);
		
		
		/* CONSIGUE REDUCCION DEPENDIENDO DE LA RAZON */
		scaleReductionRatio = 25f / 6f;
		/* CONSIGUE REDUCCION DEPENDIENDO DE LA RAZON */
		
		backMusic = music.GetComponent<AudioSource>();
		
		if(MusicScript.music != null)
		{
			Destroy(MusicScript.music.gameObject);
		}
		
		if(GlobalController.global.intersReady)
		{
			AdsCallScript.adsCall.RequestInterstitial();
			GlobalController.global.resetInterCounter();
		}
		
		AdsCallScript.adsCall.RequestBanner();
		AdsCallScript.adsCall.bannerView.Hide();
	}
	
	private void Start() {
		// Playback starts 62 seconds into the clip.
		backMusic.audio.Play();
		backMusic.audio.time = 62;
	}
	
	private void Update() {
		if(!gameOver) {
			realSpeed = SpeedRegulatorScript.spdRegul.realRPS;
			
			/* TIEMPO DE EJECUCION */
			if(!finish) {
				// finish trips on the first frame after the timer reaches 120 seconds, so the boss
				// sequence starts only once.
				if(timer < gameTime) {
					timer += Time.deltaTime;
				}
				else {
					finish = true;
					PauseButton.pause.press = 1;
					StartCoroutine("BossBattleStarter");
				}
			}
			/* TIEMPO DE EJECUCION */
			
			/* TARGET TIME DECREMENT */
		    if((int)timer > lastNumber)
		    {
		         // A frame spanning two whole seconds still removes one step, since lastNumber
		         // jumps straight to the new value; 120 steps of 4.1667 total 500.
		         lastNumber = (int)timer;
		         CityTopStuff.topInstance.timeSize -= scaleReductionRatio;
			}
		}
		else {
			// This runs every frame while gameOver stays true.
			WatchGeneratorScript.watchesController.StopSpawn();
		}
	}
	
	/* ///////////////////////////////////////////////////////////////// fin de la funcion: UPDATE */
	private void DifficultyManager(int d) {
		// Only 4, 3 and 2 map to names; any other value leaves difficulty unchanged and logs it.
		if(d == 4) {
			difficulty = "Easy";
		}
		else if(d == 3) {
			difficulty = "Basic";
		}
		else if(d == 2) {
			difficulty = "Tough";
		}
		else {
			Debug.Log("Difficulty manager didnt load properly");
			Debug.Log(d);
		}
	}
	
	private IEnumerator BossBattleStarter()
	{
		TemporaryData.tempInstance.SetVariables();
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("City Boss Battle");
	}
}
