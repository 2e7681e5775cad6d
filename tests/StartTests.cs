using UnityEngine;
using Xunit;

public class StartTests : Play
{
	static void LoadingScene()
	{
		Global(null);
		Add<LoadGame>("LoadGame", l => l.languagesSelector = Prefab<LanguageSelectionScript>("Languages", s =>
		{
			s.english = Tex("english");
			s.spanish = Tex("spanish");
			s.portugues = Tex("portugues");
		}));
	}

	[Fact]
	public void FirstLaunchShowsThePickerAndSavesTheLanguage()
	{
		LoadingScene();
		Frames();
		Assert.True(Shows("english") && Shows("spanish") && Shows("portugues"));
		ClickGui("portugues");
		Assert.Equal("Main menu", Application.loadedLevelName);
		Assert.Equal("Portugues", Saved().language);
	}
}
