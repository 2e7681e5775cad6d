/*
 * Tests the loading scene's first launch: with no usable save, the language picker shows three
 * flags, and clicking one loads the main menu and saves that language to disk.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	static void LoadingScene()
	{
		// Passing null leaves the language unset, which is what makes the picker appear.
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
		// Saved reloads the file, so this checks what reached disk.
		Assert.Equal("Portugues", Saved().language);
	}

	[Fact]
	public void RefusedSaveFileShowsThePickerAndIsSavedOver()
	{
		// A List<int> is not the save type, so reading it throws a SerializationException.
		using (FileStream file = File.Create(Application.persistentDataPath + "/savegame.rtb"))
			new BinaryFormatter().Serialize(file, new List<int> { 1 });
		// The expected logged error would otherwise fail the test in Dispose.
		errorExpected = true;
		LoadingScene();
		Frames();
		Assert.Contains(Engine.Log, l => l.StartsWith("Error: SerializationException"));
		ClickGui("english");
		Assert.Equal("Main menu", Application.loadedLevelName);
		Assert.Equal("English", Saved().language);
	}
}
