/*
 * Drives the arcade and prototype levels through the Play host: each test builds a scene in code,
 * runs frames or timed stretches with Engine.Run, feeds clicks, touches and taps, and checks what
 * was drawn, logged, saved or moved. Arcade picks a mode as the menu selector would and loads
 * "City Arcade", then Level adds that scene's objects and stores the runner in the shared static
 * field. X, Sewer and the HUD readers all work on that runner. Rps and Meters read the last
 * matching text in Engine.Drawn, so they reflect the latest drawn frame.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class ArcadeTests : Play
{
	/// <summary>
	/// Static, so each Level call replaces it; X, Sewer and the tests work on whichever runner the
	/// latest Level built.
	/// </summary>
	static GameObject runner;

	/// <summary>
	/// The three mode textures, given to both the pause menu and the game-over screen, where the
	/// tests expect "normal" to show.
	/// </summary>
	static Texture2D[] Modes => Texes("normal", "inverted", "coffee much");

	/// <summary>
	/// A bare object with an Animator, whose bools and triggers a test can read after a script
	/// drives it.
	/// </summary>
	static GameObject Animated(string name)
	{
		var g = new GameObject(name);
		g.AddComponent<Animator>();
		return g;
	}

	/// <summary>The menu's mode pick, then "City Arcade" loads.</summary>
	static void Arcade(string mode)
	{
		Global();
		Add<ArcadeSelectorScript>("Selector", s =>
		{
			// Exactly one flag is set for a known mode name; any other string leaves all three
			// false.
			s.normal = mode == "Normal";
			s.inverted = mode == "Inverted";
			s.coffeeMuch = mode == "Coffee Much";
		});
		Application.LoadLevel("City Arcade");
		// The scene's objects are added after the load and one frame, as if the loaded level had
		// placed them.
		Frames();
		Level();
	}

	/// <summary>The objects of the "City Arcade" scene that every arcade job finds; the runner at x 0.</summary>
	static void Level()
	{
		// The music is started at once, so the pause test can see it stop.
		Add<ArcadeMusicScript>("Music", m => m.gameObject.AddComponent<AudioSource>().Play());
		Add<ArcadeCityController>("Controller");
		Add<ArcadeTopStuff>("Top", t =>
		{
			t.health = Tex("health");
			t.tapSpeedTextures = Texes("tap0", "tap1", "tap2", "tap3", "tap4");
		});
		Add<ArcadePauseButton>("PauseButton", p =>
		{
			p.pauseButton = Tex("pause");
			p.pauseMenu = Prefab<ArcadePause>("Pause", m =>
			{
				m.mode = Modes;
				m.musicOn = Tex("music on");
				m.musicOff = Tex("music off");
				m.soundsOn = Tex("sounds on");
				m.soundsOff = Tex("sounds off");
				m.continueButton = Tex("continue");
				m.giveUpButton = Tex("give up");
			});
		});
		Add<CoffeeCounterScript>("Coffees");
		Add<ArcadeCoffeeButton>("CoffeeButton", b =>
		{
			b.background = Animated("Background");
			b.middleground = Animated("Middleground");
		});
		Add<CitySoundEffects>("Sounds", s =>
		{
			s.sodaOpenSound = new AudioClip("soda");
			s.waterSplashSound = new AudioClip("splash");
			s.waterSound = new AudioClip("water");
			s.changeSideSound = new AudioClip("switch");
		});
		Add<SoundsMakerScript>("SoundsMaker");
		runner = Add<ArcadeCamaronMovement>("Camaron", m =>
		{
			m.gameObject.tag = "Player";
			m.gameObject.AddComponent<Rigidbody2D>();
			m.gameObject.AddComponent<BoxCollider2D>();
			m.gameObject.AddComponent<Animator>();
			m.gameOverScreen = Prefab<ArcadeGameOver>("Game Over", g =>
			{
				g.mode = Modes;
				g.reButton = Tex("retry");
				g.giveUpButton = Tex("give up");
				g.leaderboardButton = Tex("leaderboard");
			});
		}).gameObject;
		GameObject render = Add<ShakeScript>("Render").gameObject;
		Add<ArcadeCamera>("Main Camera", c =>
		{
			c.gameObject.tag = "MainCamera";
			c.gameObject.AddComponent<Camera>();
			c.transform.position = new Vector3(0, 0, -10);
			c.player = runner.transform;
			c.render = render;
		});
	}

	/// <summary>A sewer where the runner is; returns its look after the contact.</summary>
	static string Sewer()
	{
		// The sewer sits exactly at the runner's position with a trigger collider, so the contact
		// falls within the next Frames call; the verdict is read from the Animator's "Good"
		// trigger, and anything else counts as "Bad".
		Animator a = Add<ArcadeSewer>("Sewer", s =>
		{
			s.gameObject.AddComponent<Animator>();
			s.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
			s.transform.position = runner.transform.position;
		}).GetComponent<Animator>();
		Frames();
		return a.triggers.Contains("Good") ? "Good" : "Bad";
	}

	static float X => runner.transform.position.x;
	/// <summary>
	/// Takes the last drawn text starting with "RPS: "; Speed cuts those five characters, so "RPS:
	/// 37" gives 37.
	/// </summary>
	static string Rps() => Engine.Drawn.Last(d => d.content.StartsWith("RPS: ")).content;
	static int Speed() => int.Parse(Rps().Substring(5));
	/// <summary>
	/// Matches only a drawn text of digits followed by m, so "123m" gives 123; Last throws if none
	/// has been drawn yet.
	/// </summary>
	static int Meters() => int.Parse(Engine.Drawn.Last(d => Regex.IsMatch(d.content, @"^\d+m$")).content.TrimEnd('m'));
	/// <summary>
	/// Width of the rect drawn with that texture; for "health" the tests below expect 50 per step,
	/// up to 500.
	/// </summary>
	static float Bar(string texture) => Drawn(texture).rect.width;

	[Fact]
	public void CoffeeMuchAnimatesAndTheCameraStartsTheDistanceAtX15()
	{
		Arcade("Coffee Much");
		Frames();
		Animator back = GameObject.Find("Background").GetComponent<Animator>();
		Assert.True(back.bools["Much"] && back.triggers.Contains("CoffeUsed"));
		Assert.True(GameObject.Find("Middleground").GetComponent<Animator>().bools["Much"]);
		Engine.Run(0.8f);
		// After 0.8 s the runner is between x 10 and 15 while the camera is still at 0 and the
		// distance reads 0; two seconds later the camera is 8 ahead of the runner, compared after
		// rounding both to one decimal place.
		Assert.True(X > 10 && X < 15);
		Assert.Equal(0, Camera.main.transform.position.x);
		Assert.Equal(0, Meters());
		Engine.Run(2);
		Assert.Equal(X + 8, Camera.main.transform.position.x, 1);
		Assert.True(Meters() > 0);
	}

	[Fact]
	public void TapsRaiseTheSpeedCoffeeBoostsAndTheHudFollows()
	{
		Arcade("Normal");
		// Eight coffees in the static counter; the later loops drain them all, giving eight soda
		// sounds in all and a counter that shows 0.
		CoffeeCounterScript.counter.coffeeCounter = 8;
		Add<TapInputScript>("Taps");
		Add<ArcadeTopRPS>("Mirror", r => r.mirror = Tex("mirror"));
		GUIText text = null;
		Add<ArcadeSpeedUpdater>("SpeedText", s =>
		{
			s.speedText = text = s.gameObject.AddComponent<GUIText>();
			s.camaron = runner;
		});
		ParticleSystem fire = Add<ArcadeFireScript>("Fire", f => f.gameObject.AddComponent<ParticleSystem>()).particleSystem;
		Add<ArcadeCityUI>("UI", u =>
		{
			u.coffee = Tex("coffee");
			u.changeButtons = Texes("switch down", "switch up");
		});
		Add<ChangeBackgroundScript>("Change", c => c.camaron = runner);
		Engine.Run(1.8f);
		// The idle speed is read at 1.8 s; 0.4 s more without taps must lower it.
		int idle = Speed();
		Assert.True(Shows("tap0"));
		Engine.Run(0.4f);
		Assert.True(Speed() < idle);
		int slow = Speed();
		// A hundred clicks at (960, 540), one per frame, must lift the speed and bring the tap
		// gauge to its last texture, tap4, with the speed text matching the drawn RPS string.
		for (int i = 0; i < 100; i++)
		{
			Engine.Click(960, 540);
			Frames();
		}
		Assert.True(Speed() > slow);
		Assert.True(Shows("tap4"));
		Assert.Equal(Rps(), text.text);
		Assert.False(fire.enableEmission);
		// A touch held on the drink button drinks once.
		Engine.Touch(new Vector2(97, 97));
		// Hold keeps the touch down each frame; over the 60 held frames exactly one soda sound
		// must be logged.
		for (int i = 0; i < 60; i++)
		{
			Frames();
			Engine.Hold(new Vector2(97, 97));
		}
		Assert.Equal(1, Engine.Log.Count(l => l == "Sound: soda at volume 1"));
		// A fresh touch every frame drinks while coffee is left: the first drink plus 7 more make
		// the 8 sounds, and the remaining touches find the counter at 0; by then the speed must be
		// above 90 with the fire on.
		for (int i = 0; i < 100; i++)
		{
			Engine.Touch(new Vector2(97, 97));
			Frames();
		}
		Assert.Equal(8, Engine.Log.Count(l => l == "Sound: soda at volume 1"));
		Assert.True(Shows("0"));
		Assert.True(Speed() > 90 && fire.enableEmission);
		// A touch at (97, 540) switches the runner's side: within two frames it is at z 5, the
		// button shows "switch up" and the switch sound is logged.
		Engine.Touch(new Vector2(97, 540));
		Frames(2);
		Assert.Equal(5, runner.transform.position.z);
		Assert.True(Shows("switch up") && Engine.Log.Contains("Sound: switch at volume 1"));
	}

	[Fact]
	public void PauseFreezesTogglesMusicContinuesAndGivesUp()
	{
		Arcade("Normal");
		AudioSource music = ArcadeMusicScript.music.audio;
		Engine.Run(1);
		// While paused, timeScale is 0, the music stops, the banner is shown and the runner's x
		// holds over ten frames.
		ClickGui("pause");
		Frames();
		Assert.True(Shows("continue") && Shows("normal"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(music.isPlaying);
		Assert.Equal("shown", AdsCallScript.adsCall.bannerView.state);
		float x = X;
		Frames(10);
		Assert.Equal(x, X);
		// The music toggle sets the volume to 0 and swaps the icon to "music off"; the save read
		// after giving up must still have music disabled.
		ClickGui("music on");
		Frames();
		Assert.Equal(0, music.volume);
		Assert.True(Shows("music off"));
		ClickGui("continue");
		Frames();
		Assert.False(Shows("continue"));
		Assert.True(music.isPlaying && X > x);
		Assert.Equal("hidden", AdsCallScript.adsCall.bannerView.state);
		ClickGui("pause");
		Frames();
		ClickGui("give up");
		// Giving up loads "Main menu" with no frame in between and puts timeScale back to 1.
		Assert.Equal("Main menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Saved().musicEnabled);
	}

	[Fact]
	public void HealthAtZeroEndsTheRunSavesRecordsAndReportsScores()
	{
		Arcade("Normal");
		// With the Play Games platform active and the player marked logged in, the final distance
		// is expected as the one leaderboard score.
		PlayGamesPlatform.Activate();
		GlobalController.global.logedIn = true;
		// The engine's seed 0 makes the first two sewers hurt.
		Engine.Run(3);
		Assert.Equal("Bad", Sewer());
		// Two frames after the hurting sewer the run is over: the runner's x stays fixed and the
		// game-over screen shows retry and the mode.
		Frames(2);
		float x = X;
		Frames(10);
		Assert.Equal(x, X);
		Assert.True(Shows("retry") && Shows("normal"));
		// Pause clicked after game over must not bring up the continue button.
		ClickGui("pause");
		Frames();
		Assert.False(Shows("continue"));
		// d, the distance last drawn, must equal the saved total, the Normal record and the
		// reported score; the leaderboard button logs that same value.
		int d = Meters();
		Assert.True(d > 0);
		Assert.Equal(d, Saved().totalDistance);
		Assert.Equal(d, GlobalController.global.arcadeVariables.normal.nMaxDistance);
		Assert.Equal(d, PlayGamesPlatform.Instance.scores["LEADERBOARD_DISTANCE_ID"].Single());
		ClickGui("leaderboard");
		Assert.Contains("Leaderboard LEADERBOARD_DISTANCE_ID: " + d, Engine.Log);
		// Retry reloads "City Arcade", so Level rebuilds its objects and a new runner before the
		// second sewer.
		ClickGui("retry");
		Assert.Equal("City Arcade", Application.loadedLevelName);
		Level();
		Assert.Equal("Bad", Sewer());
		Frames(2);
		ClickGui("give up");
		Assert.Equal("Main menu", Application.loadedLevelName);
		// After giving up the second run, retrys counts 1 and the Normal record is still d.
		Assert.Equal(1, Saved().retrys);
		Assert.Equal(d, GlobalController.global.arcadeVariables.normal.nMaxDistance);
	}

	[Fact]
	public void SewerHealsRaiseTheOddsToTenAndAHitResetsThemToFive()
	{
		Arcade("Normal");
		Frames();
		ArcadeCityController c = ArcadeCityController.arcadeController;
		// With this seed the first eleven sewers heal and the twelfth hurts.
		UnityEngine.Random.seed = 162;
		// Heal i raises spawnRatio to 5 + i capped at 10 and the health bar to 50 × i capped at
		// 500: i = 3 gives 8 and 150, the ratio hits its cap at i = 5 and the bar at i = 10.
		for (int i = 1; i <= 11; i++)
		{
			Assert.Equal("Good", Sewer());
			Assert.Equal(Math.Min(5 + i, 10), c.spawnRatio);
			Assert.Equal(Math.Min(50 * i, 500), Bar("health"));
		}
		// The twelfth sewer hurts: ratio back to 5, bar down 50 to 450, and the water sound
		// logged.
		Assert.Equal("Bad", Sewer());
		Assert.Equal(5, c.spawnRatio);
		Assert.Equal(450, Bar("health"));
		Assert.Contains("Sound: water at volume 1", Engine.Log);
	}

	[Fact]
	public void ScrollingBackgroundMovesItsLeftPieceBehindTheLast()
	{
		MainCamera();
		ScrollingScript bg = Add<ScrollingScript>("Background", s => s.isLooping = true);
		for (int i = 0; i < 3; i++)
		{
			// Three pieces 10 wide sit edge to edge at x 0, 10 and 20 under the looping
			// background.
			var piece = new GameObject("piece" + i);
			piece.AddComponent<SpriteRenderer>().sprite = new Sprite("city", new Vector2(10, 5));
			piece.transform.position = new Vector3(10 * i, 0, 0);
			piece.transform.parent = bg.transform;
		}
		Engine.Run(1.3f);
		// -13 after 1.3 s is a drift of 10 units a second to the left.
		Assert.Equal(-13, GameObject.Find("piece0").transform.position.x, 1);
		Engine.Run(1.2f);
		// Drifting alone would put the pieces at -25, -15 and -5 after 2.5 s; instead each piece
		// that leaves on the left goes 10 past the last one, so piece0 lands at -5 + 10 = 5 and
		// piece1 at 5 + 10 = 15.
		Assert.Equal(new[] { 5f, 15f, -5f }, Enumerable.Range(0, 3).Select(i => (float)Math.Round(GameObject.Find("piece" + i).transform.position.x, 1)));
	}

	[Fact]
	public void PrototypePiecesSpawnTimeOutEndTheRunAndRestart()
	{
		Application.LoadLevel("Prototype");
		Frames();
		MainCamera();
		// At 1024 by 768 the fixer must place the two GUI holders at the points checked below.
		Screen.SetResolution(1024, 768, true);
		GameObject coffees = new GameObject("Coffees"), speed = new GameObject("Speed");
		Add<ResolutionFixer>("Fixer", f =>
		{
			f.guiCoffeCounter = coffees;
			f.guiSpeed = speed;
		});
		Assert.Equal(new Vector3(0.2f, 0.085f, 1), coffees.transform.position);
		Assert.Equal(new Vector3(0.8f, 0.07f, 1), speed.transform.position);
		// With this seed the door starts closed and the first hydrant roll spawns one.
		UnityEngine.Random.seed = 3;
		Animator door = Add<OLDBuildingsScript>("Door", d =>
		{
			d.gameObject.AddComponent<Animator>();
			d.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
			d.transform.position = new Vector3(3, 0, 0);
		}).GetComponent<Animator>();
		BossMusicScript boss = Add<BossMusicScript>("Boss Music");
		Add<DestructionTimer>("Smoke", t => t.timeInSeconds = 1);
		Add<HydrantSpawn>("Hydrants", h =>
		{
			h.hydrant = Engine.Prefab("Hydrant");
			h.transform.position = new Vector3(40, -4, 0);
		});
		Add<BuildingsSpawn>("Spawner", b =>
		{
			b.isLooping = true;
			b.building1 = Tagged("12");
			b.building2 = Tagged("7.45");
			b.building3 = Tagged("8.5");
		});
		Frames();
		Assert.True(door.bools["DoorClose"]);
		Tap(new Vector3(3, 0, 0));
		Assert.True(door.bools["DoorMoving"] && !door.bools["DoorClose"]);
		// A runner at x -5 moving at 5 a second reaches the door at x 3 after 1.6 s, inside the
		// 1.7 s run.
		Runner(-5);
		Engine.Run(1.7f);
		// By then the runner is gone, the game-over text shows and the door saw CamaronReach; the
		// one-second Smoke and the boss music are destroyed, and boss == null holds through
		// Object's overloaded equality.
		Assert.Null(GameObject.Find("Camaron"));
		Assert.True(Shows("Game Over!") && door.bools["CamaronReach"]);
		Assert.Null(GameObject.Find("Smoke"));
		Assert.True(boss == null);
		Assert.Equal(new Vector3(40, -4, 0), GameObject.Find("Hydrant").transform.position);
		Transform third = GameObject.Find("building2").transform;
		// The third building must stand at x 42, z 5, at the height parsed back from its own tag.
		Assert.Equal(new Vector3(42, float.Parse(third.gameObject.tag), 5), third.position);
		// "Reinciar" is the restart text as the code draws it; after the reload the door from the
		// first load is gone.
		ClickGui("Reinciar");
		Assert.Null(GameObject.Find("Door"));
		// The Edge trigger and a runner at x 0 load the level a third time: once at the start,
		// once from the button, once from the Restarter.
		Add<Restarter>("Edge", r => r.gameObject.AddComponent<BoxCollider2D>().isTrigger = true);
		Runner(0);
		Frames();
		Assert.Equal(3, Engine.Log.Count(l => l == "Loaded level: Prototype"));
	}

	/// <summary>A building prefab tagged with the height it must spawn at.</summary>
	static GameObject Tagged(string y)
	{
		GameObject g = Engine.Prefab("building");
		g.tag = y;
		return g;
	}

	/// <summary>
	/// A bare runner for the Prototype level: Player tag, a box collider and a body moving right at
	/// 5 units a second, with no movement script.
	/// </summary>
	static void Runner(float x)
	{
		var camaron = new GameObject("Camaron") { tag = "Player" };
		camaron.transform.position = new Vector3(x, 0, 0);
		camaron.AddComponent<BoxCollider2D>();
		camaron.AddComponent<Rigidbody2D>().velocity = new Vector2(5, 0);
	}
}
