/*
 * Tests the main menu, saving and loading, sign-in, ads and achievements on the simulated engine.
 * Menu lays out the button groups with Group, attaches the button scripts and a mover, and runs
 * one frame; TapOn then taps a named object's world position. Parts and Dump flatten every saved
 * section to one string, so a save round trip can be compared field by field. Screens and Level
 * create screens and arcade levels, and Count reads the engine log by prefix to check which ad and
 * load messages appeared.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Prefix match, so Count("Loaded level") counts loads of every scene.
	/// </summary>
	static int Count(string line) => Engine.Log.Count(l => l.StartsWith(line));
	static GameObject Find(string name) => GameObject.Find(name);
	/// <summary>
	/// The object must already exist; a missing name fails with a null reference.
	/// </summary>
	static T On<T>(string name) where T : Component => Find(name).AddComponent<T>();
	static Vector3 At(string name) => Find(name).transform.position;
	static void TapOn(string name) => Tap(At(name));

	static GameObject Group(string name, float x, params string[] buttons)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, 0);
		// Buttons sit 4 apart from x - 4, e.g. x 20 with three buttons gives 16, 20 and 24, each
		// parented so that moving the group moves them.
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i], x + 4 * i - 4, 0).transform.parent = g.transform;
		return g;
	}

	/// <summary>The main menu's objects, then its first frame.</summary>
	static void Menu()
	{
		MainCamera();
		Add<SoundEffectsHelper>("Sounds", s =>
		{
			s.buttonSound = new AudioClip("button");
			s.turnPageSound = new AudioClip("page");
		});
		// Pag-2's Animator records the page-turn triggers.
		new GameObject("Pag-2").AddComponent<Animator>();
		Add<DifficultyScript>("Difficulty");
		Add<ArcadeSelectorScript>("Arcade Selector");
		GameObject main = Group("Main Buttons", 0, "Story", "Arcade", "HowTo", "ShrimpC");
		// The main group moves to y 3, above the story group, which shares its x at y 0.
		main.transform.position = new Vector3(0, 3, 0);
		GameObject story = Group("Story Buttons", 0, "Easy", "Basic", "Tough");
		GameObject arcade = Group("Arcade Buttons", 20, "Normal", "Inverted", "Coffee");
		// The arcade buttons get Animators, whose enabled state the arcade test reads.
		foreach (Collider2D c in arcade.GetComponentsInChildren<Collider2D>()) c.gameObject.AddComponent<Animator>();
		GameObject back = Button("Back", 6, -3);
		On<ButtonScript>("Story").story = true;
		On<ButtonScript>("Arcade").arcade = true;
		On<ButtonScript>("HowTo").howTo = true;
		On<ButtonScript>("ShrimpC").shrimpC = true;
		// Back is made at (6, -3), but after Menu's frame the test finds it at (-4, -3).
		back.AddComponent<ButtonScript>().back = true;
		On<DifficultyButtonsScript>("Easy").easy = true;
		On<DifficultyButtonsScript>("Basic").basic = true;
		On<DifficultyButtonsScript>("Tough").tough = true;
		On<ArcadeButtons>("Normal").normal = true;
		On<ArcadeButtons>("Inverted").inverted = true;
		On<ArcadeButtons>("Coffee").coffeMuch = true;
		Add<MoveMainButtons>("Mover", m =>
		{
			m.backButton = back;
			m.buttonHolder = main;
			m.storyButtons = story;
			m.arcadeButtons = arcade;
			// Normal is unlocked here, while the arcade test unlocks the other modes through
			// coffeesUsed and arcadeI.
			m.normalUnlocked = true;
		});
		Frames();
	}

	/// <summary>
	/// The seven saved sections in a fixed order, so two Dumps line up.
	/// </summary>
	static object[] Parts(GlobalController g) => new object[] { g.globalVariables, g.storyVariables.easy, g.storyVariables.basic, g.storyVariables.tough, g.arcadeVariables.normal, g.arcadeVariables.inverted, g.arcadeVariables.coffeeMuch };

	static string Dump(GlobalController g) =>
		string.Join(",", Parts(g).SelectMany(p => p.GetType().GetFields().Select(f => f.GetValue(p) is int[] a ? string.Join("/", a) : f.GetValue(p))));

	[Fact]
	public void LaterLaunchLoadsEverySavedFieldAndRefusesAForeignType()
	{
		GlobalController first = Global(null);
		// Each int gets a distinct value 1, 2, 3 in field order, bools are flipped, strings become
		// Espanol and any other field gets the array 8, 13, so a load that drops or swaps a field
		// changes the Dump.
		int n = 0;
		foreach (object p in Parts(first))
			foreach (FieldInfo f in p.GetType().GetFields())
				f.SetValue(p, f.FieldType == typeof(int) ? ++n : f.FieldType == typeof(bool) ? !(bool)f.GetValue(p) : f.FieldType == typeof(string) ? "Espanol" : (object)new[] { 8, 13 });
		first.Save();
		// Global(null) replaces the controller before LoadGame runs, which the NotSame check
		// confirms.
		Global(null);
		Add<LoadGame>("LoadGame");
		Frames();
		Assert.Equal("Main menu", Application.loadedLevelName);
		Assert.NotSame(first, GlobalController.global);
		Assert.Equal(Dump(first), Dump(GlobalController.global));
		// Overwriting the save file with a list of ints makes reading it throw, since it holds a
		// different type.
		using (FileStream file = File.Create(Application.persistentDataPath + "/savegame.rtb"))
			new BinaryFormatter().Serialize(file, new List<int> { 1 });
		Assert.Throws<SerializationException>(() => Saved());
	}

	[Fact]
	public void SignInAtStartAndOnATapFollowsTheResult()
	{
		Global();
		Add<LoadGame>("LoadGame");
		Frames();
		// After LoadGame, the platform instance is the active social platform.
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		MainCamera();
		PlayGamesPlatform.Instance.failSignIn = true;
		// logedIn is set by hand, and the login button's first frame leaves it unchanged.
		GlobalController.global.logedIn = true;
		Button("Play Games", 0, -3).AddComponent<GooglePlayLogIn>();
		Frames();
		Assert.True(GlobalController.global.logedIn);
		// Each tap follows the latest result: fail, then succeed, then fail.
		TapOn("Play Games");
		Assert.False(GlobalController.global.logedIn);
		PlayGamesPlatform.Instance.failSignIn = false;
		TapOn("Play Games");
		Assert.True(GlobalController.global.logedIn);
		PlayGamesPlatform.Instance.failSignIn = true;
		TapOn("Play Games");
		Assert.False(GlobalController.global.logedIn);
	}

	static void Level() => Add<ArcadeCityController>("Arcade Controller");

	static void Screens(int n)
	{
		// Cycles through pause, game over and level complete, so Screens(5) makes two pauses, two
		// game overs and one level complete.
		for (int i = 0; i < n; i++)
			if (i % 3 == 0) Add<PauseScript>("Pause");
			else if (i % 3 == 1) Add<GameOverScript>("Game Over");
			else Add<LevelCompleteScript>("Level Complete");
	}

	const string InterFailed = "HandleInterstitialFailedToLoad event received with message: ";

	[Fact]
	public void LevelsRequestAndHideTheBannerAndScreensShowIt()
	{
		Global();
		Level();
		AdsCallScript ads = AdsCallScript.adsCall;
		Assert.Equal("hidden", ads.bannerView.state);
		// A level hides the banner and logs one failed banner request and one failed interstitial
		// load.
		Assert.Equal(1, Count("HandleFailedToReceiveAd event received with message: "));
		Assert.Equal(1, Count(InterFailed));
		Screens(1);
		Assert.Equal("shown", ads.bannerView.state);
		// The screen shows the banner and reports the interstitial as not ready.
		Assert.Equal(1, Count("Interstitial is not ready yet."));
		Level();
		Assert.Equal("hidden", ads.bannerView.state);
		Assert.Equal(2, Count("HandleFailedToReceiveAd"));
		// After a single screen, a second level adds a banner failure but no new interstitial
		// load.
		Assert.Equal(1, Count(InterFailed));
	}

	[Fact]
	public void InterstitialIsAllowedAtTheFifthScreenAfterAReset()
	{
		GlobalController g = Global();
		for (int round = 1; round <= 2; round++)
		{
			Level();
			// Unlike the banner test, the second round's level logs a new interstitial failure,
			// after five screens.
			Assert.Equal(round, Count(InterFailed));
			Screens(4);
			// Four screens are not enough; the fifth sets intersReady.
			Assert.False(g.intersReady);
			Screens(1);
			Assert.True(g.intersReady);
		}
		// Past the fifth screen the counter only turns it on again after a reset.
		g.intersReady = false;
		// With the flag cleared by hand, five more screens leave it off.
		Screens(5);
		Assert.False(g.intersReady);
	}

	/// <summary>Whether an achievement screen came up since the last look; it is then closed.</summary>
	static bool AchievementShown()
	{
		// The screen is destroyed and a frame passes, so the next call sees only newly opened
		// screens.
		GameObject s = Find("Achievement Screen");
		bool shown = s != null;
		Object.Destroy(s);
		Frames();
		return shown;
	}

	[Fact]
	public void UnlockAchievementAddsOnceShowsNewOnesAndSavesEveryTime()
	{
		GlobalController g = Global();
		g.UnlockAchievement(5);
		Assert.True(AchievementShown());
		// retrys changes between the calls to show that a repeated unlock still saves.
		g.globalVariables.retrys = 9;
		g.UnlockAchievement(5);
		Assert.False(AchievementShown());
		Assert.Equal(9, Saved().retrys);
		g.UnlockAchievement(7);
		Assert.True(AchievementShown());
		// Ids are kept in unlock order, without the repeat.
		Assert.Equal(new[] { 5, 7 }, Saved().unlocks);
	}

	[Fact]
	public void StoryArcadeAndBackTurnThePageAndSwapTheGroups()
	{
		Global("Portugues");
		Menu();
		// page is the live trigger set, so later asserts see the triggers added by later taps.
		HashSet<string> page = Find("Pag-2").GetComponent<Animator>().triggers;
		Assert.Equal(new Vector3(-4, -3, 0), At("Back"));
		TapOn("Arcade");
		// In Portuguese the trigger carries BR; Arcade brings its group to x 0 and pushes Story to
		// 20.
		Assert.Equal(new[] { "ArcadeBR" }, page);
		Assert.Equal(new Vector3(6, -3, 0), At("Back"));
		Assert.Equal(new Vector3(0, 0, 0), At("Arcade Buttons"));
		Assert.Equal(new Vector3(20, 0, 0), At("Story Buttons"));
		TapOn("Story");
		Assert.Contains("StoryBR", page);
		Assert.Equal(new Vector3(0, 0, 0), At("Story Buttons"));
		Assert.Equal(new Vector3(20, 0, 0), At("Arcade Buttons"));
		TapOn("Back");
		Assert.Contains("Back", page);
		Assert.Equal(new Vector3(-4, -3, 0), At("Back"));
		// Arcade, Story and Back each turned the page once.
		Assert.Equal(3, Count("Sound: page at volume 1"));
	}

	[Fact]
	public void HowToAndShrimpButtonsLoadTheirScenes()
	{
		Global();
		Menu();
		TapOn("HowTo");
		Assert.Equal("Tutorial", Application.loadedLevelName);
		// The menu is rebuilt after the scene change.
		Menu();
		TapOn("ShrimpC");
		// Only a change to a scene other than these is checked, not its name.
		Assert.DoesNotContain(Application.loadedLevelName, new[] { "", "Main menu", "Tutorial" });
		Assert.Equal(2, Count("Sound: button at volume 1"));
	}

	[Fact]
	public void DifficultyButtonsSetTheDifficultyAndLoadCity()
	{
		Global();
		foreach ((string button, int value) in new[] { ("Easy", 4), ("Basic", 3), ("Tough", 2) })
		{
			Menu();
			TapOn(button);
			// Easy, Basic and Tough map to 4, 3 and 2.
			Assert.Equal(value, DifficultyScript.difficultyClass.difficulty);
		}
		Assert.Equal(3, Count("Loaded level: City"));
		// Three starts save a single unlock id.
		Assert.Equal(new[] { 0 }, Saved().unlocks);
	}

	static (bool, bool, bool) Mode()
	{
		ArcadeSelectorScript a = ArcadeSelectorScript.arcade;
		return (a.normal, a.inverted, a.coffeeMuch);
	}

	static void StartArcade(string mode)
	{
		TapOn("Arcade");
		TapOn(mode);
		Frames(6);
	}

	[Fact]
	public void ArcadeModesLoadCityArcadeOnlyWhenUnlocked()
	{
		Global().globalVariables.coffeesUsed = 100;
		Menu();
		StartArcade("Inverted");
		// Locked Inverted turns off its collider and runs its Animator, Coffee's stays off, and
		// nothing loads.
		Assert.False(Find("Inverted").GetComponent<Collider2D>().enabled);
		Assert.True(Find("Inverted").GetComponent<Animator>().enabled);
		Assert.False(Find("Coffee").GetComponent<Animator>().enabled);
		Assert.Equal(0, Count("Loaded level"));
		// coffeesUsed 100 lets the Coffee mode start.
		TapOn("Coffee");
		Frames(6);
		Assert.Equal((false, false, true), Mode());
		// Setting arcadeI unlocks Inverted on a rebuilt menu.
		GlobalController.global.globalVariables.arcadeI = true;
		Menu();
		StartArcade("Inverted");
		Assert.Equal((false, true, false), Mode());
		Menu();
		StartArcade("Normal");
		Assert.Equal((true, false, false), Mode());
		// Coffee, Inverted and Normal each loaded City Arcade once.
		Assert.Equal(3, Count("Loaded level: City Arcade"));
	}

	[Fact]
	public void StudioLinkAndCreditsOpenTheirAddresses()
	{
		Global();
		MainCamera();
		Button("Studio", 0, 0).AddComponent<FacebookLink>();
		TapOn("Studio");
		Credits credits = Add<Credits>("Credits", c =>
		{
			c.creditBox = Texes("c0", "c1", "c2", "c3", "c4");
			c.backButton = Tex("back");
		});
		credits.moveBack = true;
		// moveBack is set and 2.1 s pass before the credit boxes are clicked; each box then logs
		// its own Open URL line, in order after the studio button's.
		Engine.Run(2.1f);
		for (int i = 0; i < 5; i++) ClickGui("c" + i);
		Assert.Equal(new[]
		{
			"Open URL: https://studio-page.example/",
			"Open URL: https://credits.example/artist-one",
			"Open URL: http://credits.example/artist-two",
			"Open URL: https://credits.example/artist-three",
			"Open URL: https://credits.example/artist-four",
			"Open URL: https://credits.example/artist-five"
		}, Engine.Log.Where(l => l.StartsWith("Open URL")));
	}

	[Fact]
	public void LanguageArtAndPanelFollowTheLanguage()
	{
		GlobalController g = Global();
		foreach ((string language, string sprite) in new[] { ("English", "eng"), ("Espanol", "spa"), ("Portugues", "br") })
		{
			g.globalVariables.language = language;
			// A new title on each pass, which shows the sprite for the current language after one
			// frame.
			SpanishScript art = Add<SpanishScript>("Title", s =>
			{
				s.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite("eng", new Vector2(1, 1));
				s.spa = new Sprite("spa", new Vector2(1, 1));
				s.br = new Sprite("br", new Vector2(1, 1));
			});
			Frames();
			Assert.Equal(sprite, art.GetComponent<SpriteRenderer>().sprite.name);
		}
		g.globalVariables.language = "English";
		Add<LanguageChangerScript>("Languages", l =>
		{
			l.english = Tex("english");
			l.spanish = Tex("spanish");
			l.englishHigh = Tex("englishHigh");
			l.spanishHigh = Tex("spanishHigh");
		});
		Frames();
		// The current language is drawn highlighted and the other plain.
		Assert.True(Shows("englishHigh") && Shows("spanish"));
		ClickGui("spanish");
		// A click saves the language at once, and the highlight swaps on the next frame.
		Assert.Equal("Espanol", Saved().language);
		Frames();
		Assert.True(Shows("spanishHigh") && Shows("english"));
		ClickGui("english");
		Assert.Equal("English", Saved().language);
	}
}
