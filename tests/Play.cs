using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a clean engine with its own save folder, and the few steps a scene's
/// objects and a player's input need.
/// </summary>
public abstract class Play : IDisposable
{
	/// <summary>Set by a test in which a script is meant to print an error.</summary>
	protected bool errorExpected;

	protected Play()
	{
		Engine.Reset();
		Engine.Echo = false;
	}

	/// <summary>A script that threw, or logged an error, fails the test unless the test expects it.</summary>
	public void Dispose()
	{
		if (!errorExpected) Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Error: "));
	}

	/// <summary>An object with script T, its fields set before it wakes, as a scene's object is.</summary>
	protected static T Add<T>(string name, Action<T> setup = null, GameObject parent = null) where T : Component
	{
		GameObject go = Engine.Prefab(name);
		T c = go.AddComponent<T>();
		setup?.Invoke(c);
		if (parent != null) go.transform.parent = parent.transform;
		else Engine.Add(go);
		return c;
	}

	protected static GameObject Prefab<T>(string name, Action<T> setup = null) where T : Component
	{
		GameObject go = Engine.Prefab(name);
		T c = go.AddComponent<T>();
		setup?.Invoke(c);
		return go;
	}

	protected static Texture2D Tex(string name) => new Texture2D(name);
	protected static Texture2D[] Texes(params string[] names) => names.Select(Tex).ToArray();

	/// <summary>The loading scene's persistent objects: the save holder and the ads owner.</summary>
	protected static GlobalController Global(string language = "English")
	{
		GlobalController g = Add<GlobalController>("GlobalController", c => c.achievementScreen = Engine.Prefab("Achievement Screen"));
		Add<AdsCallScript>("AdsCall");
		if (language != null && g.globalVariables.language == null) g.globalVariables.language = language;
		return g;
	}

	/// <summary>The save file as a new launch reads it.</summary>
	protected static Global Saved()
	{
		GlobalController.global.Load();
		return GlobalController.global.globalVariables;
	}

	protected static void Frames(int n = 1)
	{
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	protected static GUI.Drawn Drawn(string content) => Engine.Drawn.LastOrDefault(d => d.content == content);
	protected static bool Shows(string content) => Drawn(content) != null;

	/// <summary>Clicks the middle of the GUI element drawn with that text or texture, then runs a frame.</summary>
	protected static void ClickGui(string content) => Click(Drawn(content) ?? throw new Exception("not on screen: " + content));

	protected static void Click(GUI.Drawn d)
	{
		Engine.Click(d.rect.x + d.rect.width / 2, Screen.height - (d.rect.y + d.rect.height / 2));
		Engine.Frame();
	}

	/// <summary>A main camera at the origin, as the menu scenes have.</summary>
	protected static Camera MainCamera(float x = 0)
	{
		GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.transform.position = new Vector3(x, 0, -10);
		return go.AddComponent<Camera>();
	}

	/// <summary>A world object with a box collider, the kind of button the menus tap.</summary>
	protected static GameObject Button(string name, float x, float y)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	/// <summary>Taps the world point through the main camera, then runs a frame.</summary>
	protected static void Tap(Vector3 world, int button = 0)
	{
		Vector2 p = Pixel(world);
		Engine.Click(p.x, p.y, button);
		Engine.Frame();
	}

	/// <summary>The screen point (origin bottom left) where the main camera shows a world point.</summary>
	protected static Vector2 Pixel(Vector3 world)
	{
		Camera cam = Camera.main;
		float h = cam.orthographicSize, w = h * Screen.width / Screen.height;
		Vector3 c = cam.transform.position;
		return new Vector2((world.x - c.x + w) / (2 * w) * Screen.width, (world.y - c.y + h) / (2 * h) * Screen.height);
	}
}
