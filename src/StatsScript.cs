/*
 * Draws a stats screen with Unity's immediate-mode GUI: global totals in a left column, story
 * results by difficulty in the middle and arcade results on the right, over a full-screen box
 * whose texture and label text follow the stored language. Every draw position is scaled from a
 * 1920x1080 layout and shares one horizontal offset, so the whole screen slides as a unit. Start
 * places it one screen width to the right; moveBack slides it in and moveAway slides it out, and
 * Update clears each flag at its edge. The back button starts the slide out and hands moveBack to
 * MainButtonsScript.controller.
 */
using UnityEngine;

public class StatsScript : MonoBehaviour {

	/// <summary>
	/// Awake stores this instance here; if more than one instance exists, the last to wake wins.
	/// </summary>
	public static StatsScript stats;

	/// <summary>
	/// Assigned to GUI.skin at the start of OnGUI. Its box background is replaced with one of the
	/// three language textures below before the box is drawn.
	/// </summary>
	public GUISkin statsSkin;
	public Texture2D statsSkinESP;
	public Texture2D statsSkinBR;
	public Texture2D statsSkinENG;
	public Texture2D backButton;
	/// <summary>
	/// Ratios of the current screen to the 1920x1080 layout, read once in Awake. At 1280x720 both
	/// are 0.667, so a 500-unit label width becomes about 333 pixels. Later resizes are not picked
	/// up.
	/// </summary>
	private float verticalSpace;
	private float horizontalSpace;

	/// <summary>
	/// Public so other components can start a slide; Update clears each flag once its edge is
	/// reached.
	/// </summary>
	public bool moveAway;
	public bool moveBack;
	/// <summary>
	/// X of the background box: 0 means fully on screen and Screen.width means fully off to the
	/// right. Starts at the float default of 0 until Start adds Screen.width.
	/// </summary>
	private float boxPos;

	/// <summary>
	/// Left edges of the global, story and arcade columns and of the back button. Update moves them
	/// by the same amount as boxPos, so their spacing stays fixed during a slide.
	/// </summary>
	private float globalLeft;
	private float storyLeft;
	private float arcadeLeft;
	private float backLeft;


	/// <summary>
	/// The scale factors are set here because Start reads them to place the columns, and Awake runs
	/// before Start.
	/// </summary>
	void Awake () {
		stats = this;
		// Float division keeps the fraction; every layout number below is written in these
		// 1920x1080 reference units.
		horizontalSpace = Screen.width / 1920f;
		verticalSpace = Screen.height / 1080f;
	}
	
	void Start () {
		// Worked at 1280 wide (scale 0.667): global column at 80, story at 640 - 160 = 480, arcade
		// at 1280 - 400 = 880, back button at about 27.
		globalLeft = 120 * horizontalSpace;
		// Screen.width / 2 is integer division, so an odd width drops the half pixel before the
		// float subtraction.
		storyLeft = (Screen.width / 2) - (240 * horizontalSpace);
		arcadeLeft = Screen.width - (600 * horizontalSpace);
		backLeft = 40 * horizontalSpace;
		// Adding Screen.width to every position parks the screen just past the right edge, hidden
		// until moveBack slides it in. At 1280 wide the global column then starts at 1360.
		boxPos += Screen.width;
		globalLeft += Screen.width;
		storyLeft += Screen.width;
		arcadeLeft += Screen.width;
		backLeft += Screen.width;
	}

	void Update () {
		if(moveAway)
		{
			// The step is 1000 pixels per second at any resolution, so a full slide takes
			// Screen.width / 1000 seconds: 1.92 s at 1920 wide, 1.28 s at 1280.
			boxPos += 1000 * Time.deltaTime;
			globalLeft += 1000 * Time.deltaTime;
			storyLeft += 1000 * Time.deltaTime;
			arcadeLeft += 1000 * Time.deltaTime;
			backLeft += 1000 * Time.deltaTime;
			// The test runs after the step, so boxPos can end past Screen.width by up to one
			// frame's step, about 17 pixels at 60 fps. The other positions end past their targets
			// by the same amount.
			if(boxPos >= Screen.width)
			{
				moveAway = false;
			}
		}

		// The buttons that set one flag clear the other, so the two steps never cancel.
		if(moveBack)
		{
			boxPos -= 1000 * Time.deltaTime;
			globalLeft -= 1000 * Time.deltaTime;
			storyLeft -= 1000 * Time.deltaTime;
			arcadeLeft -= 1000 * Time.deltaTime;
			backLeft -= 1000 * Time.deltaTime;
			// Likewise boxPos can stop a little below 0, leaving the whole screen shifted that
			// many pixels left until the next slide.
			if(boxPos <= 0)
			{
				moveBack = false;
			}
		}
	}

	void OnGUI ()
	{
		// The skin is set before any control is drawn, so the box and every label below use it.
		GUI.skin = statsSkin;
		// Exact matches for Espanol and Portugues pick those texts; any other language value falls
		// through to the English branch.
		if(GlobalController.global.globalVariables.language == "Espanol")
		{
			// This changes the shared skin asset itself, not a copy, so each branch sets its own
			// background.
			GUI.skin.box.normal.background = statsSkinESP;
			// Font size follows width only and is truncated: at 1280 wide, 40 * 0.667 = 26.67
			// becomes 26.
			GUI.skin.label.fontSize = (int)(40 * horizontalSpace);
			// A full-screen box with no text, whose left edge is boxPos; only its background
			// texture shows.
			GUI.Box(new Rect(boxPos,0,Screen.width,Screen.height), string.Empty);
			// Rows start a quarter of the way down and step by 50 scaled units: at 1080 high, y =
			// 270, 320, 370 and so on. Each label rect is 100 units tall, twice the step, so
			// neighbouring rects overlap.
			GUI.Label (new Rect(globalLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.globalVariables.maxRPS);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Reintentos: " + GlobalController.global.globalVariables.retrys);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Cafes Usados: " + GlobalController.global.globalVariables.coffeesUsed);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Cambios de lado: " + GlobalController.global.globalVariables.sidesChanged);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 200 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.globalVariables.totalDistance);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Juego Terminado: " + GlobalController.global.globalVariables.finishedTimes + " veces");

			// The story column holds three groups, easy, basic and tough, at offsets 0, 250 and
			// 500. Each is a header and three rows, leaving a one-row gap before the next group.
			GUI.Label (new Rect(storyLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "FACIL");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.easy.eMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Reintentos: " + GlobalController.global.storyVariables.easy.eRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.easy.eCCount + " veces");
			
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "BASICO");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.basic.bMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Reintentos: " + GlobalController.global.storyVariables.basic.bRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.basic.bCCount + " veces");

			GUI.Label (new Rect(storyLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "DIFICIL");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.tough.tMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Reintentos: " + GlobalController.global.storyVariables.tough.tRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.tough.tCCount + " veces");

			// The normal arcade group is drawn unconditionally; the other two depend on the flags
			// below.
			GUI.Label (new Rect(arcadeLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "NORMAL");
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.normal.nMaxRPS);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.normal.nMaxDistance);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.normal.nDistance);
		
			// The inverted group appears only when arcadeI is true. Its slot keeps a fixed offset
			// of 250, so when it is hidden the coffee group does not move up.
			if(GlobalController.global.globalVariables.arcadeI)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "INVERTIDO");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.inverted.iMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.inverted.iMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.inverted.iDistance);
			}

			// The coffee group follows the same rule with arcadeC, at offset 500, level with the
			// tough story group.
			if(GlobalController.global.globalVariables.arcadeC)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "¿MUCHO CAFE?");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.coffeeMuch.cDistance);
			}
		}
		else if(GlobalController.global.globalVariables.language == "Portugues")
		{
			// Same positions and data as the Spanish branch; only the background texture and some
			// label text differ.
			GUI.skin.box.normal.background = statsSkinBR;
			GUI.skin.label.fontSize = (int)(40 * horizontalSpace);
			GUI.Box(new Rect(boxPos,0,Screen.width,Screen.height), string.Empty);
			GUI.Label (new Rect(globalLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.globalVariables.maxRPS);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Tentativas: " + GlobalController.global.globalVariables.retrys);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Cafes Usados: " + GlobalController.global.globalVariables.coffeesUsed);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Cambios de lado: " + GlobalController.global.globalVariables.sidesChanged);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 200 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.globalVariables.totalDistance);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Juego Terminado: " + GlobalController.global.globalVariables.finishedTimes + " vezes");

			GUI.Label (new Rect(storyLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "FACIL");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.easy.eMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Tentativas: " + GlobalController.global.storyVariables.easy.eRetrys);
			// Counts are concatenated as they are, so their text comes from each value's default
			// ToString.
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.easy.eCCount + " vezes");
			
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "BASICO");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.basic.bMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Tentativas: " + GlobalController.global.storyVariables.basic.bRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.basic.bCCount + " vezes");

			GUI.Label (new Rect(storyLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "DIFICIL");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.tough.tMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Tentativas: " + GlobalController.global.storyVariables.tough.tRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Terminado " + GlobalController.global.storyVariables.tough.tCCount + " vezes");

			GUI.Label (new Rect(arcadeLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "NORMAL");
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.normal.nMaxRPS);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.normal.nMaxDistance);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.normal.nDistance);
		
			if(GlobalController.global.globalVariables.arcadeI)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "INVERTIDO");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.inverted.iMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.inverted.iMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.inverted.iDistance);
			}

			if(GlobalController.global.globalVariables.arcadeC)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "¿MUITO CAFE?");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Max: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Distancia Total: " + GlobalController.global.arcadeVariables.coffeeMuch.cDistance);
			}
		}
		else
		{
			// English branch, also used for any language value not matched above.
			GUI.skin.box.normal.background = statsSkinENG;
			GUI.skin.label.fontSize = (int)(40 * horizontalSpace);
			GUI.Box(new Rect(boxPos,0,Screen.width,Screen.height), string.Empty);
			// Values are read from GlobalController on every OnGUI call, so changes show on the
			// next GUI pass without reopening the screen.
			GUI.Label (new Rect(globalLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.globalVariables.maxRPS);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Retries: " + GlobalController.global.globalVariables.retrys);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Coffees Used: " + GlobalController.global.globalVariables.coffeesUsed);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Sides Changed: " + GlobalController.global.globalVariables.sidesChanged);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 200 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Total Distance: " + GlobalController.global.globalVariables.totalDistance);
			GUI.Label (new Rect(globalLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Game Finished: " + GlobalController.global.globalVariables.finishedTimes + " times");

			GUI.Label (new Rect(storyLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "EASY");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.easy.eMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Retries: " + GlobalController.global.storyVariables.easy.eRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Finished " + GlobalController.global.storyVariables.easy.eCCount + " times");
			
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "BASIC");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.basic.bMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Retries: " + GlobalController.global.storyVariables.basic.bRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Finished " + GlobalController.global.storyVariables.basic.bCCount + " times");

			GUI.Label (new Rect(storyLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "TOUGH");
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.storyVariables.tough.tMaxRPS);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Retries: " + GlobalController.global.storyVariables.tough.tRetrys);
			GUI.Label (new Rect(storyLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Finished " + GlobalController.global.storyVariables.tough.tCCount + " times");

			GUI.Label (new Rect(arcadeLeft, Screen.height/4, 500 * horizontalSpace, 100 * verticalSpace), "NORMAL");
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 50 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.normal.nMaxRPS);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 100 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max Distance: " + GlobalController.global.arcadeVariables.normal.nMaxDistance);
			GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 150 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Total Distance: " + GlobalController.global.arcadeVariables.normal.nDistance);
		
			if(GlobalController.global.globalVariables.arcadeI)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 250 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "INVERTED");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 300 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.inverted.iMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 350 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max Distance: " + GlobalController.global.arcadeVariables.inverted.iMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 400 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Total Distance: " + GlobalController.global.arcadeVariables.inverted.iDistance);
			}

			if(GlobalController.global.globalVariables.arcadeC)
			{
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 500 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "COFFEE MUCH");
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 550 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max RPS: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxRPS);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 600 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Max Distance: " + GlobalController.global.arcadeVariables.coffeeMuch.cMaxDistance);
				GUI.Label (new Rect(arcadeLeft, Screen.height/4 + 650 * verticalSpace, 500 * horizontalSpace, 100 * verticalSpace), "Total Distance: " + GlobalController.global.arcadeVariables.coffeeMuch.cDistance);
			}
		}
		// The button's x follows backLeft, so it slides with the screen and sits off screen while
		// the stats are hidden. GUI.Button returns true in the GUI pass that handles the click.
		if(GUI.Button(new Rect(backLeft, 15 * verticalSpace, 92 * horizontalSpace, 151 * verticalSpace), backButton) )
		{
			SoundEffectsHelper.Instance.MakeTurnPageSound();
			// This starts the slide off the screen, or turns a slide in around. The other
			// controller's moveBack flag brings its own view back in parallel.
			moveAway = true;
			moveBack = false;
			// MainButtonsScript.controller must already be set when the button is pressed; its
			// flags are set the opposite way to this class's own.
			MainButtonsScript.controller.moveBack = true;
			MainButtonsScript.controller.moveAway = false;
		}
	}
}
