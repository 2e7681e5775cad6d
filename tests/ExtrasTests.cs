/*
 * Builds the Extras scene from the menu and its four pages, then clicks GUI content by texture
 * name and checks where it is drawn. Set and Tiles make the per-language texture arrays, putting a
 * language prefix on each name, so a test can tell the languages apart by what is drawn. Visible
 * treats an item as on screen when its horizontal middle is inside the screen width, and Slide
 * clicks and then waits for the slide to run. Each test calls Global first and sets the language
 * or unlocks on it before Extras builds the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ExtrasTests : Play
{
	/// <summary>
	/// Index i here opens page i, whose back button is backs[i] in the first test.
	/// </summary>
	static readonly string[] Menu = { "achievements", "stats", "options", "credits", "back" };

	static Texture2D[] Set(string lang, params string[] names) => Texes(names.Select(n => lang + n).ToArray());
	/// <summary>
	/// Ten tiles named a{from} to a{from+9}: page 1 uses 0 to 9 and page 2 uses 10 to 19, e.g. es
	/// a10 for Spanish.
	/// </summary>
	static Texture2D[] Tiles(string lang, int from) => Set(lang, Enumerable.Range(from, 10).Select(i => "a" + i).ToArray());

	/// <summary>The Extras scene: the menu and the four pages it slides in.</summary>
	static void Extras()
	{
		Add<SoundEffectsHelper>("Sounds", s =>
		{
			s.buttonSound = new AudioClip("click");
			s.turnPageSound = new AudioClip("page");
		});
		Add<MainButtonsScript>("Menu", m =>
		{
			m.mainButtonsENG = Set("", Menu);
			m.mainButtonsESP = Set("es ", Menu);
			m.mainButtonsBR = Set("br ", Menu);
		});
		Add<Page1>("Page1", p =>
		{
			(p.achievementsENG, p.achievementsESP, p.achievementsBR) = (Tiles("", 0), Tiles("es ", 0), Tiles("br ", 0));
			p.backButton = Tex("p1Back");
			p.forwardButton = Tex("forward");
		});
		Add<Page2>("Page2", p =>
		{
			(p.achievementsENG, p.achievementsESP, p.achievementsBR) = (Tiles("", 10), Tiles("es ", 10), Tiles("br ", 10));
			p.backButton = Tex("p2Back");
		});
		Add<ShrimpReloadedScript>("Shrimp");
		Add<StatsScript>("Stats", s =>
		{
			s.backButton = Tex("statsBack");
			s.statsSkin = new GUISkin("stats");
			(s.statsSkinENG, s.statsSkinESP, s.statsSkinBR) = (Tex("statsBox"), Tex("es statsBox"), Tex("br statsBox"));
		});
		Add<Options>("Options", o =>
		{
			o.language = Texes("english", "spanish", "portugues");
			o.languageHigh = Texes("englishHigh", "spanishHigh", "portuguesHigh");
			(o.musicButton, o.musicButtonHigh) = (Tex("off"), Tex("on"));
			o.backButton = Tex("optionsBack");
		});
		Add<Credits>("Credits", c =>
		{
			c.creditBox = Texes("c0", "c1", "c2", "c3", "c4");
			c.backButton = Tex("creditsBack");
		});
		// One frame, so every script has drawn before the first click.
		Frames();
	}

	/// <summary>Drawn with its middle on the screen.</summary>
	static bool Visible(string content)
	{
		GUI.Drawn d = Drawn(content);
		// Missing content gives -1 and counts as off screen; a rect at x 900 with width 400 has
		// its middle at 1100.
		float x = d == null ? -1 : d.rect.x + d.rect.width / 2;
		return x >= 0 && x < Screen.width;
	}

	static void Slide(string button, int frames = 100)
	{
		ClickGui(button);
		Frames(frames);
	}

	[Fact]
	public void MenuSlidesEachPageInAndBackAndLeaves()
	{
		Global();
		Extras();
		string[] backs = { "p1Back", "statsBack", "optionsBack", "creditsBack" };
		for (int i = 0; i < 4; i++)
		{
			Slide(Menu[i]);
			Assert.True(Visible(backs[i]) && !Visible(Menu[i]));
			// No other page's back button is on screen at the same time.
			Assert.DoesNotContain(backs.Where(b => b != backs[i]), Visible);
			Slide(backs[i]);
			Assert.True(Visible(Menu[i]) && !Visible(backs[i]));
		}
		// A tap that turns a slide around midway brings the other screen back.
		for (int i = 0; i < 4; i++)
		{
			// Open, reverse after 10 frames, reopen, then reverse to the end; the menu must come
			// back.
			Slide(Menu[i], 10);
			Slide(backs[i], 10);
			Slide(Menu[i], 10);
			Slide(backs[i]);
			Assert.True(Visible(Menu[i]) && !Visible(backs[i]));
		}
		// Both the click and the page-turn clips were played.
		Assert.Contains("Sound: click at volume 1", Engine.Log);
		Assert.Contains("Sound: page at volume 1", Engine.Log);
		ClickGui("back");
		Assert.Equal("Main menu", Application.loadedLevelName);
	}

	[Fact]
	public void AchievementPagesTurnAndHideUnlockedTiles()
	{
		// Portugues art carries the br prefix, and unlock 12 is a tile on page 2.
		Global("Portugues").globalVariables.unlocks = new[] { 12 };
		Extras();
		Slide("br achievements");
		Assert.True(Visible("br a0") && Visible("br a9") && !Visible("br a10"));
		// English tiles are not drawn at all in Portuguese.
		Assert.False(Shows("a0"));
		// Forward, then back after only 10 frames, turns the page back to page 1 midway.
		Slide("forward", 10);
		Slide("p2Back");
		Assert.True(Visible("br a0") && !Visible("br a10"));
		Slide("forward");
		Assert.True(Visible("br a10") && Visible("br a19") && !Visible("br a0"));
		// Unlocked tile 12 is hidden.
		Assert.False(Shows("br a12"));
		Slide("p2Back");
		Assert.True(Visible("br a0") && !Visible("br a10"));
	}

	[Fact]
	public void UnlockIdsClearTilesOfTheirPage()
	{
		// 0, 9, 10 and 19 are the first and last tiles of each page.
		int[] ids = { 0, 9, 10, 19 };
		Global().globalVariables.unlocks = ids;
		Extras();
		// A tile shows exactly when its id is not unlocked.
		for (int i = 0; i < 20; i++) Assert.Equal(!ids.Contains(i), Shows("a" + i));
	}

	[Fact]
	public void StatsShowAnArcadeRunAndUnlockedModesInTheLanguage()
	{
		GlobalController g = Global();
		Add<ArcadeSelectorScript>("Selector", s => s.normal = true);
		Add<ArcadeTopStuff>("Top", t => t.enabled = false);
		Add<ArcadeCityController>("Arcade").distance = 1234.7f;
		Add<ArcadeGameOver>("GameOver", o =>
		{
			o.mode = Texes("normal", "inverted", "coffee");
			o.giveUpButton = Tex("giveUp");
		});
		Frames();
		ClickGui("giveUp");
		Assert.Equal("Main menu", Application.loadedLevelName);
		// Giving up saves the distance without its fraction, 1234.7 as 1234.
		Assert.Equal(1234, Saved().totalDistance);
		Extras();
		Slide("stats");
		Assert.True(Visible("Total Distance: 1234"));
		// Mode lines appear only once arcadeI or arcadeC is set, taking effect on the next frame.
		Assert.False(Shows("INVERTED") || Shows("COFFEE MUCH"));
		g.globalVariables.arcadeI = true;
		Frames();
		Assert.True(Shows("INVERTED") && !Shows("COFFEE MUCH"));
		g.globalVariables.arcadeC = true;
		Frames();
		Assert.True(Shows("COFFEE MUCH"));
		// Texts follow the language on the next frame.
		g.globalVariables.language = "Espanol";
		Frames();
		Assert.True(Shows("Distancia Total: 1234") && Shows("Reintentos: 0") && Shows("¿MUCHO CAFE?"));
		g.globalVariables.language = "Portugues";
		Frames();
		Assert.True(Shows("Tentativas: 0") && Shows("¿MUITO CAFE?") && !Shows("Retries: 0"));
		g.globalVariables.language = "English";
		Frames();
		Assert.True(Shows("statsBox") && Shows("Retries: 0"));
	}

	[Fact]
	public void OptionsSaveLanguageMusicAndSoundAndTheMusicFollows()
	{
		Global();
		// Both music sources exist, so the test checks that each follows the setting.
		AudioSource menu = Add<AudioSource>("Music", a => a.gameObject.AddComponent<MusicScript>());
		AudioSource arcade = Add<AudioSource>("ArcadeMusic", a => a.gameObject.AddComponent<ArcadeMusicScript>());
		Extras();
		Slide("options");
		Assert.True(Visible("englishHigh"));
		foreach ((string b, string saved) in new[] { ("spanish", "Espanol"), ("portugues", "Portugues"), ("english", "English") })
		{
			ClickGui(b);
			Assert.Equal(saved, Saved().language);
		}
		// Two items are drawn as on; the first is the music button, as music alone goes off.
		Click(Engine.Drawn.First(d => d.content == "on"));
		Frames();
		Assert.True(!Saved().musicEnabled && Saved().soundsEnabled);
		Assert.True(menu.volume == 0 && arcade.volume == 0);
		// Now only the sound button shows on, so ClickGui hits it and sounds go off as well.
		ClickGui("on");
		Assert.True(!Saved().musicEnabled && !Saved().soundsEnabled);
		// The only off item is the music button, which turns music back on and sets both volumes
		// to 1.
		Click(Engine.Drawn.First(d => d.content == "off"));
		Frames();
		Assert.True(Saved().musicEnabled && !Saved().soundsEnabled);
		Assert.True(menu.volume == 1 && arcade.volume == 1);
		// With sounds off, the last click plays at volume 0.
		Assert.Equal("Sound: click at volume 0", Engine.Log.Last(l => l.StartsWith("Sound")));
	}
}
