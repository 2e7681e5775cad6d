/*
 * Runs the boss battle level through the Play host. Round stands in for the City round that comes
 * before: it sets up the ads and a TemporaryData with the round's speeds, watches and difficulty,
 * and installs a one-shot level-load hook so Level builds the boss scene when "City Boss Battle"
 * loads. Battle then waits for the controller's startBattle, and Active spawns obstacles until one
 * is active and places it relative to the runner or the tank. Tests read the tank's health bar,
 * the RPS text and the runner's velocity to check speed, damage, healing, the end screens and what
 * is saved.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : Play
{
	/// <summary>
	/// An instance field, set again each time Level runs; once the runner is destroyed it compares
	/// equal to null.
	/// </summary>
	GameObject runner;

	/// <summary>What the City round leaves: its ads and TemporaryData; the boss level is built when it loads.</summary>
	void Round(string difficulty, int division, int watches, float cam)
	{
		Global();
		// Both ads are requested and the banner hidden, as the round would leave them; pausing
		// later expects the banner state to change.
		AdsCallScript.adsCall.RequestInterstitial();
		AdsCallScript.adsCall.RequestBanner();
		AdsCallScript.adsCall.bannerView.Hide();
		Add<TemporaryData>("TemporaryData", t =>
		{
			// realRPS is 1.25 times camRPS: the default cam 120 gives 150.
			t.realRPS = cam * 1.25f;
			t.camRPS = cam;
			t.watches = watches;
			// maxRPS 40 is the value the end screens are expected to show as "Max RPS: 40".
			t.maxRPS = 40;
			t.difficulty = difficulty;
			t.division = division;
			t.coffeeCounter = 2;
		});
		// The hook clears itself before building, so later loads such as retry or replay to "City"
		// do not build the boss scene again.
		Engine.OnLevelLoad = l =>
		{
			Engine.OnLevelLoad = null;
			Level();
		};
	}

	void Boss(string difficulty = "Easy", int division = 4, int watches = 8, float cam = 120)
	{
		Round(difficulty, division, watches, cam);
		Application.LoadLevel("City Boss Battle");
		Frames();
	}

	/// <summary>The boss level's objects, the runner at x 30 in the lower lane.</summary>
	void Level()
	{
		new GameObject("Boss Fight Music").AddComponent<AudioSource>();
		Add<CoffeeCounterScript>("Coffee Counter");
		Add<BossBattleSpeedManager>("Speed Manager");
		Add<BattleTopStuff>("Top", t => t.health = Tex("health"));
		GameObject pan = Prefab<FryingPanScript>("Pan", p => Body(p, 1, true));
		GameObject tank = Prefab<TankScript>("Tank", t =>
		{
			// The tank shoots from three references to the same pan prefab.
			t.fryingPan = new[] { pan, pan, pan };
			Body(t, 10, false);
			t.gameObject.AddComponent<TankPosition>();
			t.gameObject.tag = "Tank";
		});
		// Ten parts under the tank: the first nine carry particle systems, the tenth a sprite.
		for (int i = 0; i < 10; i++)
		{
			GameObject part = Engine.Prefab("Part");
			if (i < 9) part.AddComponent<ParticleSystem>();
			else part.AddComponent<SpriteRenderer>();
			part.transform.parent = tank.transform;
		}
		Add<CityBossController>("Boss Controller", c =>
		{
			c.tank = tank;
			c.lvlComplete = Prefab<LevelCompleteScript>("Level Complete", s =>
			{
				s.difficulty = Texes("easy", "basic", "tough");
				s.reButton = Tex("replay");
				s.giveUpButton = Tex("giveUp");
			});
		});
		Add<PauseButton>("Pause", p =>
		{
			p.pauseButton = Tex("pause");
			p.pauseMenu = Engine.Prefab("Pause Menu");
		});
		runner = Add<CamaronMovement>("Camaron", m =>
		{
			m.gameObject.tag = "Player";
			m.transform.position = new Vector3(30, -5, 0);
			m.gameObject.AddComponent<Animator>();
			m.gameObject.AddComponent<CheckCamaronPosition>();
			Body(m, 1, false);
			m.gameOverScreen = Prefab<GameOverScript>("Game Over", s =>
			{
				s.difficulty = Texes("easy", "basic", "tough");
				s.reButton = Tex("retry");
				s.giveUpButton = Tex("giveUp");
			});
		}).gameObject;
		GameObject cam = MainCamera().gameObject;
		cam.AddComponent<CameraBossScript>().player = runner.transform;
		cam.AddComponent<ShakeScript>();
		cam.AddComponent<SoundsMakerScript>();
		cam.AddComponent<ChangeBackgroundScript>().camaron = runner;
		CitySoundEffects fx = cam.AddComponent<CitySoundEffects>();
		fx.sodaOpenSound = new AudioClip("soda");
		fx.doorCloseSound = new AudioClip("doorClose");
		fx.waterSplashSound = new AudioClip("splash");
		Add<BattleSpeedUpdater>("RPS", u =>
		{
			u.speedText = u.gameObject.AddComponent<GUIText>();
			u.camaron = runner;
		});
		Add<BattleFireScript>("Fire", f => f.gameObject.AddComponent<ParticleSystem>());
	}

	/// <summary>
	/// Adds a body and a box collider 1 wide and height tall: the pan gets a 1-tall trigger, the
	/// tank a 10-tall solid box and the runner a 1-tall solid box.
	/// </summary>
	static void Body(Component c, float height, bool trigger)
	{
		c.gameObject.AddComponent<Rigidbody2D>();
		BoxCollider2D box = c.gameObject.AddComponent<BoxCollider2D>();
		box.size = new Vector2(1, height);
		box.isTrigger = trigger;
	}

	/// <summary>The boss level run until the tank is close enough to start the battle.</summary>
	void Battle(string difficulty = "Easy", int division = 4, int watches = 8)
	{
		Boss(difficulty, division, watches);
		// At most 500 frames; if startBattle never turns true the test goes on without a battle.
		for (int i = 0; i < 500 && !CityBossController.controller.startBattle; i++) Frames();
	}

	/// <summary>A battle obstacle spawned again until its coin makes it active, then put dx ahead of near at height y.</summary>
	static Animator Active<T>(Transform near, float dx, float y) where T : MonoBehaviour
	{
		// Up to nine spawns, each starting at y 99 far from the runner; one is kept only if its
		// first frame fires Able, so null means none became active. The rejected ones stay in the
		// scene.
		for (int i = 0; i < 9; i++)
		{
			Animator a = Add<T>(typeof(T).Name, o =>
			{
				o.gameObject.AddComponent<Animator>();
				o.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
				o.transform.position = new Vector3(0, 99, 0);
				if (o is BuildingsScript b) b.building1 = true;
			}).GetComponent<Animator>();
			Frames();
			if (!a.triggers.Contains("Able")) continue;
			a.transform.position = new Vector3(near.position.x + dx, y, 0);
			return a;
		}
		return null;
	}

	/// <summary>
	/// Width of the drawn bar of the tank's health: 500 when full and 50 less per hit, so ten hits
	/// empty it.
	/// </summary>
	static float Health => Drawn("health").rect.width;
	static string Rps => GameObject.Find("RPS").GetComponent<GUIText>().text;
	Vector2 Velocity => runner.GetComponent<Rigidbody2D>().velocity;

	[Fact]
	public void RunnerStartsAtFiveAndTheCameraRestoresTheRoundsSpeedFromX31()
	{
		Boss();
		Frames(4);
		// Four frames in, the runner moves at 5 with the camera at 0; ten frames later it runs at
		// 30 and the camera trails it by 12.
		Assert.Equal(5, Velocity.x);
		Assert.Equal(0, Camera.main.transform.position.x);
		Frames(10);
		Assert.Equal(30, Velocity.x);
		Assert.Equal(runner.transform.position.x - 12, Camera.main.transform.position.x);
		// The two coffees come from TemporaryData, which must be gone three seconds later.
		Assert.Equal(2, CoffeeCounterScript.counter.coffeeCounter);
		Engine.Run(3);
		Assert.True(TemporaryData.tempInstance == null);
	}

	[Fact]
	public void TankSpawnsAtX57CatchesUpAndShootsPansThatSlowTheRunner()
	{
		Boss();
		Engine.Run(1.2f);
		Transform tank = TankScript.tank.transform;
		// The tank runs at y -3.5; the gap to the runner shrinks from 40–45 after 1.2 s to 31–32
		// after 3.4 s, when the first pan, "Friyng Pan0", exists.
		Assert.Equal(-3.5f, tank.position.y);
		Assert.InRange(runner.transform.position.x - tank.position.x, 40, 45);
		Assert.Null(GameObject.Find("Friyng Pan0"));
		Engine.Run(2.2f);
		Assert.InRange(runner.transform.position.x - tank.position.x, 31, 32);
		Assert.NotNull(GameObject.Find("Friyng Pan0"));
		// Waits up to 500 frames for the speed to change; a pan must bring it from 30 to 27.
		for (int i = 0; i < 500 && Velocity.x == 30; i++) Frames();
		Assert.Equal(27, Velocity.x);
	}

	[Fact]
	public void SewerReachedByTheRunnerThenTheTankHurtsItTillTheLaneTimerTurnsSewersOff()
	{
		Battle();
		// The sewer sits 3 ahead of the runner in its lane at y -5; within 2 s both runner and
		// tank reach it, and the tank's bar drops one hit from 500 to 450.
		Animator sewer = Active<BattleSewer>(runner.transform, 3, -5);
		Engine.Run(2);
		Assert.Contains("CamReach", sewer.triggers);
		Assert.Contains("TankReach", sewer.triggers);
		Assert.Contains("Sound: splash at volume 1", Engine.Log);
		Assert.Equal(450, Health);
		// Placed at y 99, no sewer becomes active in nine tries until Space is pressed and a frame
		// passes.
		Assert.Null(Active<BattleSewer>(runner.transform, 3, 99));
		Engine.Press(KeyCode.Space);
		Frames();
		Assert.NotNull(Active<BattleSewer>(runner.transform, 3, 99));
	}

	[Fact]
	public void CoffeeKeepsTheSpeedRatioOnTheHudAndFire()
	{
		Boss();
		Animator back = new GameObject("Background").AddComponent<Animator>();
		Add<BattleCoffeeButon>("Coffee Button", b =>
		{
			// Both layers are the same object, so either layer's trigger shows on it.
			b.background = b.middleground = back.gameObject;
			b.gameObject.AddComponent<BoxCollider2D>();
		}, Camera.main.gameObject);
		ParticleSystem fire = GameObject.Find("Fire").GetComponent<ParticleSystem>();
		Frames();
		Assert.False(fire.enableEmission);
		Engine.Run(0.5f);
		// Before coffee the RPS text reads 37 and the fire burns; a tap at the camera's position
		// then drinks: RPS 40, velocity 32, coffees from 2 to 1.
		Assert.Equal("RPS: 37", Rps);
		Assert.True(fire.enableEmission);
		Tap(Camera.main.transform.position);
		Frames();
		Assert.Equal("RPS: 40", Rps);
		Assert.Equal(32, Velocity.x);
		Assert.Equal(1, CoffeeCounterScript.counter.coffeeCounter);
		Assert.Contains("CoffeUsed", back.triggers);
		Assert.Contains("Sound: soda at volume 1", Engine.Log);
	}

	[Fact]
	public void BeatenTankClearsTheLevelSavesAndUnlocksInverted()
	{
		Battle("Tough", 2);
		// Easy and Basic are marked cleared first; after the Tough clear the saved unlocks must
		// include 15, 9, 16, 10 and 14.
		GlobalController.global.storyVariables.easy.eCleared = GlobalController.global.storyVariables.basic.bCleared = true;
		// The building in the runner's lane costs the tank one hit, 500 to 450, and the nine
		// DamageTank calls take the other 450, so the bar ends at 0.
		Active<BuildingsScript>(runner.transform, 3, -5);
		Engine.Run(1);
		Assert.Contains("Sound: doorClose at volume 1", Engine.Log);
		Assert.Equal(450, Health);
		for (int i = 0; i < 9; i++) CityBossController.controller.DamageTank();
		Engine.Run(0.5f);
		// Half a second after the last hit the particle system at index 8 plays; 2.5 s later the
		// tank is destroyed and the level-complete screen shows.
		Assert.True(TankScript.tank.GetComponentsInChildren<ParticleSystem>()[8].isPlaying);
		Engine.Run(2.5f);
		Assert.Equal(0, Health);
		Assert.True(TankScript.tank == null);
		Assert.True(Shows("tough") && Shows("Max RPS: 40") && Shows("x 8") && Shows("giveUp"));
		Global saved = Saved();
		Assert.Subset(saved.unlocks.ToHashSet(), new HashSet<int> { 15, 9, 16, 10, 14 });
		Assert.Equal(1, saved.finishedTimes);
		Assert.True(saved.arcadeI);
		Story.Tough tough = GlobalController.global.storyVariables.tough;
		Assert.True(tough.tCleared && tough.tCCount == 1);
		ClickGui("replay");
		Assert.Equal("City", Application.loadedLevelName);
	}

	[Fact]
	public void TankBeatenThenReachingAnotherLitBuildingClearsOnce()
	{
		Battle();
		// Nine hits leave one of the ten the bar holds; the first building sits 1 unit before the
		// second so it is met first, and reaching the second too must not clear the level again.
		for (int i = 0; i < 9; i++) CityBossController.controller.DamageTank();
		Animator first = Active<BuildingsScript>(runner.transform, 3, -5);
		Animator second = Active<BuildingsScript>(runner.transform, 3, -5);
		first.transform.position = second.transform.position - new Vector3(1, 0, 0);
		Engine.Run(4);
		Assert.Contains("TankReach", second.triggers);
		// Exactly one drawn "replay" means one level-complete screen.
		Assert.Single(Engine.Drawn, d => d.content == "replay");
		Assert.Equal(1, Saved().finishedTimes);
		Assert.Equal(1, GlobalController.global.storyVariables.easy.eCCount);
	}

	[Fact]
	public void PlaceHolderLoadsTheBattleWhereTooSlowARunnerEndsTheRun()
	{
		// With cam 2 instead of the default 120, the runner must be destroyed within 1.5 s of the
		// battle loading, with RPS at 0 and the game-over screen showing basic, Max RPS 40 and the
		// 5 watches.
		Round("Basic", 3, 5, 2);
		Add<BossBattlePlaceHolder>("Place Holder");
		Frames();
		// A click at (960, 540) and a frame must load "City Boss Battle".
		Engine.Click(960, 540);
		Frames();
		Assert.Equal("City Boss Battle", Application.loadedLevelName);
		Engine.Run(1.5f);
		Assert.True(runner == null);
		Assert.Equal("RPS: 0", Rps);
		Assert.True(Shows("basic") && Shows("Max RPS: 40") && Shows("x 5"));
		// After game over, pause opens no Pause Menu.
		ClickGui("pause");
		Assert.Null(GameObject.Find("Pause Menu"));
		ClickGui("retry");
		Assert.Equal("City", Application.loadedLevelName);
		Global saved = Saved();
		Assert.Equal(1, saved.retrys);
		Assert.Contains(2, saved.unlocks);
	}

	[Fact]
	public void TankHealsOnEverySecondContactOfItsOwnUpToFull()
	{
		Battle();
		// One hit brings the bar to 450; the first building contact leaves it there, the second
		// heals it to 500, and two more keep it at full.
		CityBossController.controller.DamageTank();
		Active<BuildingsScript>(TankScript.tank.transform, 3, 1);
		Frames(5);
		Assert.Equal(450, Health);
		Active<BuildingsScript>(TankScript.tank.transform, 3, 1);
		Frames(5);
		Assert.Equal(500, Health);
		Active<BuildingsScript>(TankScript.tank.transform, 3, 1);
		Active<BuildingsScript>(TankScript.tank.transform, 3, 1);
		Frames(5);
		Assert.Equal(500, Health);
	}

	[Fact]
	public void WatchAchievementsGoByDifficulty()
	{
		// Engine.Reset starts each call fresh: Tough with 6 watches expects only 10, so the 16
		// from the call before does not carry over.
		int[] Watches(string difficulty, int division, int watches)
		{
			Engine.Reset();
			Battle(difficulty, division, watches);
			for (int i = 0; i < 10; i++) CityBossController.controller.DamageTank();
			Engine.Run(2.5f);
			// Intersect keeps the order of the saved unlocks, so [16, 10] means 16 was saved
			// first.
			return Saved().unlocks.Intersect(new[] { 8, 5, 16, 10 }).ToArray();
		}
		// Eight watches earn 8 on Easy, 5 on Basic and 16 with 10 on Tough; seven on Easy earn
		// nothing and six on Tough only 10, and an Easy clear leaves arcadeI false.
		Assert.Equal(new[] { 8 }, Watches("Easy", 4, 8));
		Assert.False(GlobalController.global.globalVariables.arcadeI);
		Assert.Empty(Watches("Easy", 4, 7));
		Assert.Equal(new[] { 5 }, Watches("Basic", 3, 8));
		Assert.Equal(new[] { 16, 10 }, Watches("Tough", 2, 8));
		Assert.Equal(new[] { 10 }, Watches("Tough", 2, 6));
		// giveUp acts on the level-complete screen of the last, Tough run.
		ClickGui("giveUp");
		Assert.Equal("Main menu", Application.loadedLevelName);
	}
}
