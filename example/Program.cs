using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's first scene: builds the loading scene's objects, runs the
/// first frame, then takes commands from standard input: click X Y (pixels from the top left),
/// wait SECONDS, screen, quit.
/// </summary>
static class Program
{
	static void Main()
	{
		Engine.Reset();
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "runner-example");
		Directory.CreateDirectory(Application.persistentDataPath);

		GameObject global = Engine.Prefab("GlobalController");
		global.AddComponent<GlobalController>().achievementScreen = Engine.Prefab("Achievement Screen");
		GameObject ads = Engine.Prefab("AdsCall");
		ads.AddComponent<AdsCallScript>();
		GameObject selector = Engine.Prefab("Languages");
		LanguageSelectionScript languages = selector.AddComponent<LanguageSelectionScript>();
		languages.english = new Texture2D("English button");
		languages.spanish = new Texture2D("Espanol button");
		languages.portugues = new Texture2D("Portugues button");
		GameObject loader = Engine.Prefab("LoadGame");
		loader.AddComponent<LoadGame>().languagesSelector = selector;
		Engine.Add(global, ads, loader);
		Engine.Frame();

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			if (words[0] == "screen")
				foreach (GUI.Drawn d in Engine.Drawn) Console.WriteLine(d);
			else if (words[0] == "click" && words.Length == 3)
			{
				Engine.Click(Number(words[1]), Screen.height - Number(words[2]));
				Engine.Frame();
			}
			else if (words[0] == "wait" && words.Length == 2)
				Engine.Run(Number(words[1]));
			else
				Console.WriteLine("Commands: click X Y, wait SECONDS, screen, quit");
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
