/*
 * Drives the City level on the simulated engine and checks the runner's speed, the camera, the
 * HUD, the engine log and the saved data. Each test builds the scene with City, which loads the
 * level, sets the difficulty and then calls Level to make the core objects. Some tests then add
 * the scripts they need, and they feed taps, keys or time. Level fills the shared runner, cam and
 * music fields that Vx, X and the assertions read. Pickup and Piece build prefabs for the
 * spawners. Taps, Until and Hit step frames until a condition holds, stopping after at most 20000
 * frames.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CityTests : Play
{
	/// <summary>
	/// Set by Level; each later Level call, as on a retry reload, replaces it with a new runner.
	/// </summary>
	GameObject runner;
	Camera cam;
	AudioSource music;

	/// <summary>
	/// Read fresh on every use; the speeds asserted below are RPS already divided by the
	/// difficulty, e.g. 15 RPS over Tough's 2 gives 7.5.
	/// </summary>
	float Vx => runner.GetComponent<Rigidbody2D>().velocity.x;
	float X => runner.transform.position.x;

	/// <summary>Names every texture, texture array (name0 to name4) and clip field after the field.</summary>
	static void Named(Component c)
	{
		// GetFields without flags returns public fields only, so private fields stay unset, and
		// fields of any other type are left alone.
		foreach (var f in c.GetType().GetFields())
			if (f.FieldType == typeof(Texture2D)) f.SetValue(c, Tex(f.Name));
			else if (f.FieldType == typeof(Texture2D[])) f.SetValue(c, Texes(Enumerable.Range(0, 5).Select(i => f.Name + i).ToArray()));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
	}

	/// <summary>"City" as the menu loads it after the pick of difficulty (4, 3, 2), watches placed at watchX.</summary>
	void City(int difficulty = 3, float watchX = 1000)
	{
		Global();
		// The difficulty holder exists before the load, but its value is set only after the loaded
		// scene's first frame.
		DifficultyScript d = Add<DifficultyScript>("Difficulty");
		Application.LoadLevel("City");
		Frames();
		d.setDifficulty(difficulty);
		// Level comes last, so the core objects are built after the difficulty is set.
		Level(watchX);
	}

	/// <summary>The level's core objects: controller, music, pause, HUD bars, counters, watches, runner, camera.</summary>
	void Level(float watchX = 1000)
	{
		music = new GameObject("Music").AddComponent<AudioSource>();
		Add<ControllerScript>("Controller", c => c.music = music.gameObject);
		Add<PauseButton>("Pause", p =>
		{
			Named(p);
			p.music = music.gameObject;
			p.pauseMenu = Prefab<PauseScript>("Pause Menu", Named);
		});
		Add<CityTopStuff>("Top Stuff", Named);
		Add<CoffeeCounterScript>("Coffee Counter");
		Add<TemporaryData>("Temporary Data");
		Add<WatchGeneratorScript>("Watches", w =>
		{
			// Watches go on the runner's row at y -5; the default 1000 keeps them out of reach,
			// while 10 lets the runner collect one within the first seconds.
			w.transform.position = new Vector3(watchX, -5, 0);
			w.watch = Pickup<WatchGrabScript>("Watch", "Watch");
		});
		runner = Engine.Prefab("Camaron");
		runner.tag = "Player";
		runner.transform.position = new Vector3(0, -5, 0);
		runner.AddComponent<Rigidbody2D>();
		runner.AddComponent<BoxCollider2D>();
		runner.AddComponent<Animator>();
		// Named gives the Game Over prefab textures named after its fields, which is how tests
		// find reButton and giveUpButton.
		runner.AddComponent<Platformer2DUserControl>().gameOverScreen = Prefab<GameOverScript>("Game Over", Named);
		runner.AddComponent<SpeedRegulatorScript>();
		runner.AddComponent<StartCamaronScript>();
		// Added to the scene only after every component is attached.
		Engine.Add(runner);
		cam = MainCamera();
		// The camera script follows this transform; tests compare cam.transform.position.x with X
		// to check the follow.
		cam.gameObject.AddComponent<CameraScript>().player = runner.transform;
	}

	/// <summary>A prefab with script T and a trigger box, tagged.</summary>
	static GameObject Pickup<T>(string name, string tag, float height = 1) where T : Component
	{
		GameObject go = Prefab<T>(name);
		go.tag = tag;
		// The trigger is 1 wide and height tall; Piece passes 40, while plain pickups such as
		// coffee and watches stay 1 high.
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.isTrigger = true;
		box.size = new Vector2(1, height);
		return go;
	}

	/// <summary>A spawnable piece as the spawners measure it: a tall trigger and a child sprite of that name.</summary>
	static GameObject Piece<T>(string name, string tag, string art, Action<T> setup = null) where T : Component
	{
		GameObject piece = Pickup<T>(name, tag, 40);
		// setup runs before the Animator and the art child are added, so it can only reach the T
		// component and the trigger.
		setup?.Invoke(piece.GetComponent<T>());
		piece.AddComponent<Animator>();
		// The art child keeps the art name and a 4 by 4 sprite; tests reach it as child 0, for
		// example to add BuildingSizeScript.
		GameObject child = Engine.Prefab(art);
		child.AddComponent<SpriteRenderer>().sprite = new Sprite(art, new Vector2(4, 4));
		child.transform.parent = piece.transform;
		return piece;
	}

	void Sounds()
	{
		// Clips are named after their fields, so the log shows lines such as Sound: metalHitSound
		// at volume 1, which Hit waits for.
		Add<CitySoundEffects>("Sounds", Named);
		Add<SoundsMakerScript>("Sounds Maker");
	}

	void Sides()
	{
		// The background changer gets the current runner, so Sides must be called after Level.
		Sounds();
		Add<ShakeScript>("Shake");
		Add<ChangeBackgroundScript>("Background", c => c.camaron = runner);
	}

	/// <summary>A collider on the camera at that offset, for a world button or the clean-up trigger.</summary>
	T OnCamera<T>(string name, float x, float y, Action<T> setup = null) where T : Component =>
		Add<T>(name, c =>
		{
			// Placed at the camera's position plus (x, y), with z 10 further; tests tap the same
			// camera-relative point, e.g. (-6, 3) for the coffee button.
			c.transform.position = cam.transform.position + new Vector3(x, y, 10);
			c.gameObject.AddComponent<BoxCollider2D>();
			setup?.Invoke(c);
		}, cam.gameObject);

	/// <summary>Quick taps, a click every frame, until done.</summary>
	static void Taps(Func<bool> done)
	{
		// done is checked before each click, so a condition that already holds clicks nothing;
		// otherwise one click at (960, 540) precedes each frame.
		for (int i = 0; i < 20000 && !done(); i++)
		{
			Engine.Click(960, 540);
			Engine.Frame();
		}
	}

	static void Taps(float seconds)
	{
		// The time is divided by the fixed step and rounded to a frame count; n-- is compared
		// before it drops, so exactly n clicks pass, e.g. n 3 lets 3, 2 and 1 through and stops at
		// 0. The 20000-frame cap of the loop still applies to long spans.
		int n = (int)Math.Round(seconds / Engine.FixedStep);
		Taps(() => n-- <= 0);
	}

	static void Until(Func<bool> done)
	{
		// Same cap as Taps but with no input; hitting the cap returns quietly and leaves the
		// failure to the assertions that follow.
		for (int i = 0; i < 20000 && !done(); i++) Engine.Frame();
	}

	/// <summary>Taps until the sound plays, then one more frame; gives the speed change the hit made.</summary>
	float Hit(string sound)
	{
		// Contains matches a whole entry anywhere in the log, so each call must wait for a sound
		// not yet logged or it returns at once. The speed is read in the frame that logged the
		// sound, and one more frame shows the change.
		Taps(() => Engine.Log.Contains("Sound: " + sound + " at volume 1"));
		float before = Vx;
		Frames();
		return Vx - before;
	}

	[Fact]
	public void ToughStartsAtFifteenAndTheCameraFollowsFromFifteenUntilGameOver()
	{
		City(2);
		Frames(50);
		// The start push of 15 RPS over Tough's division 2, held until x 15; the camera waits.
		Assert.Equal(7.5f, Vx);
		Assert.Equal(0, cam.transform.position.x);
		// After x 15, with no taps, the speed still rises above 7.5, and the camera holds 8 ahead
		// of the runner, checked to 3 decimals.
		Until(() => X >= 15);
		Frames(10);
		Assert.True(Vx > 7.5f);
		Assert.Equal(X + 8, cam.transform.position.x, 3);
		Until(() => Shows("reButton"));
		// The game over screen shows the difficulty2 art for Tough.
		Assert.True(Shows("difficulty2"));
		// The camera no longer follows, even if the runner moves.
		float at = cam.transform.position.x;
		runner.transform.position += new Vector3(5, 0, 0);
		Frames();
		Assert.Equal(at, cam.transform.position.x);
	}

	[Fact]
	public void QuickTapsFillTheTapBarAndRaiseTheRpsRecord()
	{
		City();
		// Level builds neither tap input nor the RPS text, so both are added here.
		Add<TapInputScript>("Taps");
		GUIText hud = new GameObject("RPS").AddComponent<GUIText>();
		Add<SpeedUpdaterScript>("Speed", s => { s.speedText = hud; s.camaron = runner; });
		Frames();
		// 15 RPS over Basic's division 3.
		Assert.Equal("RPS: 5", hud.text);
		// From x 15 (3 s) a full bar gives 2 RPS a second: 15 + 10 over division 3.
		Taps(8);
		// A full bar is 400 wide and drawn with the last of Named's five bar textures; 25 RPS over
		// 3 shows as 8, which is also saved as the record.
		Assert.Equal(400, Drawn("tapSpeedTextures4").rect.width);
		Assert.Equal("RPS: 8", hud.text);
		Assert.Equal(8, Saved().maxRPS);
	}

	[Fact]
	public void SpeedTiersUnlockAtTheirExactShownRpsAndFireShowsAboveNinety()
	{
		City(2);
		SpeedAchievements tiers = Add<SpeedAchievements>("Speed Achievements");
		// Fire gets a particle system so its emission flag can be read.
		ParticleSystem fire = Add<FireScript>("Fire", f => f.gameObject.AddComponent<ParticleSystem>()).particleSystem;
		Frames();
		Assert.False(fire.enableEmission);
		// Tough divides by 2: 102 shows 51, past the first tier but not on it.
		SpeedRegulatorScript.spdRegul.SpeedModifier(87);
		Frames();
		// 102 real RPS is above 90, so the fire now emits, yet unlocks stays null since 51 is on
		// no tier.
		Assert.True(fire.enableEmission);
		Assert.Null(GlobalController.global.globalVariables.unlocks);
		// Real RPS becomes 100, 300 and then 600, shown as 50, 150 and 300 over division 2, each
		// exactly on a tier, which saves three ids in that order.
		foreach (float change in new[] { -2f, 200, 300 })
		{
			SpeedRegulatorScript.spdRegul.SpeedModifier(change);
			Frames();
		}
		Assert.Equal(new[] { 3, 17, 19 }, Saved().unlocks);
		// With every tier reached, the achievement script ends up disabled.
		Assert.False(tiers.enabled);
	}

	[Fact]
	public void CamSpeedStopsAtTheDifficultyLimitWhileTheRealSpeedGoesOn()
	{
		City(4);
		Add<TapInputScript>("Taps");
		Animator anim = runner.GetComponent<Animator>();
		// Easy: limit 120, division 4; the runner's animation plays at realRPS, it moves at camRPS.
		Taps(50);
		// Below the limit the move speed is the animator's Speed over 4, and after 50 s of taps it
		// is still under 120 / 4.
		Assert.Equal(anim.floats["Speed"] / 4, Vx, 3);
		Assert.True(Vx < 30);
		Taps(10);
		// 10 s more pins Vx at exactly 30, which is 120 / 4, while the animation speed passes 125,
		// above the limit.
		Assert.Equal(30, Vx);
		Assert.True(anim.floats["Speed"] > 125);
	}

	[Fact]
	public void BuildingsSpawnAheadPayOrHurtByTheSpeedAtSpawnAndGoBehind()
	{
		City(2);
		Add<TapInputScript>("Taps");
		Sounds();
		Add<SpawnScript>("Spawner", s =>
		{
			s.myCamera = cam.transform;
			// Door pays 10 RPS and Tower costs 2; over division 2 that is +5 and -1 in speed,
			// which Hit measures within 0.1.
			s.building = new[]
			{
				Piece<BuildingScript>("Door", "Building", "Building", b => { b.building1 = true; b.bonus = 10; }),
				Piece<Building2Script>("Tower", "Building", "Building", b => { b.building3 = true; b.damage = 2; }),
			};
			foreach (GameObject b in s.building)
			{
				// The size script goes on the art child, which holds the sprite Piece made.
				b.transform.GetChild(0).gameObject.AddComponent<BuildingSizeScript>();
				b.AddComponent<CoffeeGenerator>().coffee = Pickup<CoffeGrabScript>("Coffee", "Coffee");
			}
		});
		// The destroyer sits 10 behind the camera, with a 40-high collider and a rigidbody.
		OnCamera<DestroyerScript>("Destroyer", -10, 0, d =>
		{
			d.gameObject.AddComponent<Rigidbody2D>();
			d.GetComponent<BoxCollider2D>().size = new Vector2(1, 40);
		});
		// Spawned buildings are named building0 and on, and the first appears more than 9 ahead of
		// the camera.
		Taps(() => GameObject.Find("building0") != null);
		Assert.True(GameObject.Find("building0").transform.position.x > cam.transform.position.x + 9);
		Assert.InRange(Hit("metalHitSound"), -1.1f, -0.9f);
		Assert.InRange(Hit("doorCloseSound"), 4.9f, 5.1f);
		// After both hits the first building is gone, while a coffee made by a generator is in the
		// scene.
		Assert.Null(GameObject.Find("building0"));
		Assert.NotNull(GameObject.Find("Coffee"));
	}

	[Fact]
	public void SewersAheadAreGoodOrBad()
	{
		// With this seed the first sewer is good and the second bad.
		UnityEngine.Random.seed = 1;
		City(2);
		Add<TapInputScript>("Taps");
		Sides();
		// Spawned sewers are named Sewer 0, Sewer 1 and so on.
		Add<SewerSpawn>("Sewers", s => s.sewer = Piece<SewerScript>("Sewer", "Sewer", "SewerTexture"));
		// A good sewer gives +5 speed (10 over division 2) and fires Good without moving the
		// runner in depth.
		Assert.InRange(Hit("waterSplashSound"), 4.9f, 5.1f);
		Assert.Contains("Good", GameObject.Find("Sewer 0").GetComponent<Animator>().triggers);
		Assert.Equal(0, runner.transform.position.z);
		// A bad one costs 5 in speed, fires CamReach and leaves the runner at z 5, the depth the
		// side switch also uses.
		Assert.InRange(Hit("waterSound"), -5.1f, -4.9f);
		Assert.Contains("CamReach", GameObject.Find("Sewer 1").GetComponent<Animator>().triggers);
		Assert.Equal(5, runner.transform.position.z);
	}

	[Fact]
	public void ACollectedCoffeeTappedGivesSpeedAndAFullBarOnce()
	{
		City();
		GameObject coffee = Pickup<CoffeGrabScript>("Coffee", "Coffee");
		// At x 8 on the runner's row, the coffee is reached after 1.6 s at speed 5.
		coffee.transform.position = new Vector3(8, -5, 0);
		Engine.Add(coffee);
		Sounds();
		Animator back = new GameObject("Background").AddComponent<Animator>();
		OnCamera<CoffeeButtonScript>("Coffee Button", -6, 3, b => b.background = b.middleground = back.gameObject);
		// The coffee is picked up at x 8; from x 15 the bar drains.
		Engine.Run(4.5f);
		// By 4.5 s the draining bar is drawn with the fourth texture.
		Assert.True(Shows("tapSpeedTextures3"));
		float v = Vx;
		// The first tap on the button at (-6, 3) drinks the coffee and refills the bar to 400.
		Tap(cam.transform.position + new Vector3(-6, 3, 0));
		Assert.Equal(400, Drawn("tapSpeedTextures4").rect.width);
		// A second tap finds no coffee left and changes nothing.
		Tap(cam.transform.position + new Vector3(-6, 3, 0));
		Frames();
		// +10 RPS over division 3, and no second coffee to drink.
		Assert.InRange(Vx - v, 3.2f, 3.4f);
		Assert.Single(Engine.Log, "Sound: sodaOpenSound at volume 1");
		Assert.Contains("CoffeUsed", back.triggers);
		Global saved = Saved();
		Assert.Equal(1, saved.coffeesUsed);
		Assert.Contains(4, saved.unlocks);
	}

	[Fact]
	public void ShakeRightClickSecondTouchAndSpaceChangeSide()
	{
		City(4);
		// Starting at 15, the four switches below bring the count to 19 and add unlock 12.
		GlobalController.global.globalVariables.sidesChanged = 15;
		Sides();
		OnCamera<ChangeSideButton>("Side Button", 6, 3);
		Vector3 Button() => cam.transform.position + new Vector3(6, 3, 0);
		// Each switch waits 0.7 s, past the 0.6 s lock tested in the next test.
		Engine.Run(0.7f);
		// Shaking moves the runner to y 1, z 5, and the next switch brings it back to y -5, z 0.
		Engine.Shake(new Vector3(0, 3, 0));
		Frames();
		Assert.Equal(new Vector3(X, 1, 5), runner.transform.position);
		Engine.Run(0.7f);
		// A tap with mouse button 1 on the side button.
		Tap(Button(), 1);
		Frames();
		Assert.Equal(new Vector3(X, -5, 0), runner.transform.position);
		Engine.Run(0.7f);
		// Two touches, one mid-screen and one on the button; the switch is visible after two
		// frames.
		Engine.Touch(new Vector2(960, 540), Pixel(Button()));
		Frames(2);
		Assert.Equal(5, runner.transform.position.z);
		Engine.Run(0.7f);
		Engine.Press(KeyCode.Space);
		Frames();
		Assert.Equal(0, runner.transform.position.z);
		Assert.Equal(4, Engine.Log.Count(l => l == "Sound: changeSideSound at volume 1"));
		Assert.Equal(19, GlobalController.global.globalVariables.sidesChanged);
		Assert.Contains(12, Saved().unlocks);
	}

	[Fact]
	public void ASecondSwitchWithinSixTenthsOfASecondIsDropped()
	{
		City();
		Sides();
		Engine.Run(0.7f);
		Engine.Press(KeyCode.Space);
		Frames();
		Assert.Equal(5, runner.transform.position.z);
		// 0.4 s after the first switch, inside the lock.
		Engine.Run(0.4f);
		Engine.Press(KeyCode.Space);
		Frames();
		// Dropped, not kept for later.
		Engine.Run(0.4f);
		Assert.Equal(5, runner.transform.position.z);
		Engine.Press(KeyCode.Space);
		Frames();
		// 0.8 s after the switch that worked, a new press goes through.
		Assert.Equal(0, runner.transform.position.z);
	}

	[Fact]
	public void TheTimeBarShrinksEachSecondAndAWatchIsCollected()
	{
		// Watches at x 10 are reached within 2.5 s at speed 5.
		City(3, 10);
		Frames();
		Assert.Equal(500, Drawn("timeBar").rect.width);
		// 2.5 s holds two whole one-second steps, so the bar loses two steps: about 491.67.
		Engine.Run(2.5f);
		// 500 over 120 s: 25/6 a second.
		Assert.Equal(500 - 2 * 25f / 6, Drawn("timeBar").rect.width, 3);
		Assert.Equal(1, ControllerScript.cityController.watchCount);
		Assert.Null(GameObject.Find("Watch"));
	}

	[Fact]
	public void PauseFreezesAndGiveUpSavesAndGoesToTheMenu()
	{
		City();
		Frames(10);
		ClickGui("pauseButton");
		Frames();
		float x = X;
		Frames(10);
		// While paused the runner stays put, the music stops and the banner is shown.
		Assert.Equal(x, X);
		Assert.False(music.isPlaying);
		Assert.Equal("shown", AdsCallScript.adsCall.bannerView.state);
		// musicOn turns music off, and giving up later saves that as musicEnabled false.
		ClickGui("musicOn");
		ClickGui("continueButton");
		Frames(10);
		// Continue resumes both movement and music.
		Assert.True(X > x && music.isPlaying);
		ClickGui("pauseButton");
		Frames();
		ClickGui("giveUpButton");
		Assert.Equal("Main menu", Application.loadedLevelName);
		Assert.False(Saved().musicEnabled);
	}

	[Fact]
	public void GameOverRetryCountsAndReloadsCityAndGiveUpGoesToTheMenu()
	{
		City();
		// Each later load of City calls Level again, so the retried round has a runner, a camera
		// and screens.
		Engine.OnLevelLoad = l => { if (l == "City") Level(); };
		Until(() => Shows("reButton"));
		// With no taps, Basic ends with a record of 5 RPS and no watches.
		Assert.True(Shows("difficulty1") && Shows("Max RPS: 5") && Shows("x 0"));
		ClickGui("reButton");
		// The count includes the first load done by City.
		Assert.Equal(2, Engine.Log.Count(l => l == "Loaded level: City"));
		Assert.Equal(1, Saved().retrys);
		Assert.Equal(1, GlobalController.global.storyVariables.basic.bRetrys);
		Frames();
		// The rebuilt round also reaches game over, and giving up there goes to the menu.
		Until(() => Shows("reButton"));
		ClickGui("giveUpButton");
		Assert.Equal("Main menu", Application.loadedLevelName);
	}

	[Fact]
	public void AfterTwoMinutesTheRoundCarriesItsFiguresIntoTheBossBattle()
	{
		City(4, 10);
		// The coffee at x 12 and the watches at x 10 are both picked up on the way.
		GameObject coffee = Pickup<CoffeGrabScript>("Coffee", "Coffee");
		coffee.transform.position = new Vector3(12, -5, 0);
		Engine.Add(coffee);
		Add<TapInputScript>("Taps");
		// 121 s of taps outlasts the 120 s round.
		Taps(121);
		Assert.Equal("City Boss Battle", Application.loadedLevelName);
		TemporaryData t = TemporaryData.tempInstance;
		// Figures carried over: Easy with division 4, one watch, one coffee, and the move speed
		// held at the 120 limit.
		Assert.Equal(("Easy", 4, 1, 1, 120f), (t.difficulty, t.division, t.watches, t.coffeeCounter, t.camRPS));
		Assert.True(t.realRPS > 240);
		// The record is the real speed over 4, truncated to an int.
		Assert.Equal((int)(t.realRPS / 4), t.maxRPS);
	}
}
