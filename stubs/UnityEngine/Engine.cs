// Stand-in for the Unity engine (not Unity's code): the host side that runs the scripts frame by frame,
// with the time, screen, input, application, log and random services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host: builds objects into the scene, feeds each frame its input, runs the frame, and keeps
	/// what the frame printed and drew.
	/// </summary>
	public static class Engine
	{
		public const float FixedStep = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
		static readonly List<Object> dying = new List<Object>();
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingLevel;
		static double accumulator;
		internal static double time;
		static int frameCount;
		internal static bool inFixedStep;
		internal static Input.State pending = new Input.State();

		/// <summary>Length of one frame in seconds of real time.</summary>
		public static float frameLength = FixedStep;
		/// <summary>Every line printed: logs, sounds, opened addresses, level loads.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>What the GUI drew in the last frame, in call order.</summary>
		public static List<GUI.Drawn> Drawn = new List<GUI.Drawn>();
		/// <summary>Called after a level load with the level's name, so the host can build its objects.</summary>
		public static Action<string> OnLevelLoad;
		public static bool Echo = true;

		/// <summary>A clean engine: no objects, time at 0, default screen and skin, a new save folder.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) Finish(g);
			objects.Clear(); coroutines.Clear(); doomed.Clear(); dying.Clear(); touching.Clear(); Log.Clear(); Drawn.Clear();
			pendingLevel = null; accumulator = 0; time = 0; frameCount = 0; frameLength = FixedStep; OnLevelLoad = null;
			pending = new Input.State(); Input.current = new Input.State();
			Time.timeScale = 1; Screen.SetResolution(1920, 1080, true); GUI.skin = null;
			Application.loadedLevelName = "";
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Application.persistentDataPath);
			Random.seed = 0;
			Social.Active = null;
			GooglePlayGames.PlayGamesPlatform.Reset();
		}

		/// <summary>An object kept out of the scene, as a prefab is: its scripts don't wake until it is copied or added.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		/// <summary>Puts objects made with Prefab into the scene, waking their scripts in order.</summary>
		public static void Add(params GameObject[] roots)
		{
			foreach (GameObject g in roots) MakeLive(g);
		}

		// Input for the next frame. Screen points count from the bottom left, as Input.mousePosition does.
		public static void Click(float x, float y, int button = 0) { pending.click = true; pending.button = button; pending.mouse = new Vector3(x, y, 0); }
		public static void Touch(params Vector2[] points) => pending.touches = points.Select(p => new Touch { position = p, phase = TouchPhase.Began }).ToArray();
		/// <summary>A touch held since an earlier frame.</summary>
		public static void Hold(Vector2 point) => pending.touches = new[] { new Touch { position = point, phase = TouchPhase.Stationary } };
		public static void Press(KeyCode key) => pending.key = key;
		public static void Shake(Vector3 acceleration) => pending.acceleration = acceleration;

		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / frameLength); i < n; i++) Frame();
		}

		public static void Frame()
		{
			time += frameLength * Time.timeScale;
			frameCount++;
			Input.current = pending;
			pending = new Input.State();
			StartScripts();
			accumulator += frameLength * Time.timeScale;
			while (accumulator >= FixedStep - 1e-6)
			{
				accumulator -= FixedStep;
				inFixedStep = true;
				Call("FixedUpdate");
				Physics2D.Step();
				inFixedStep = false;
			}
			Call("Update");
			foreach (Coroutine c in coroutines.ToList())
				if (coroutines.Contains(c) && frameCount > c.frame && time >= c.resumeAt - 1e-6) Resume(c);
			GUI.Begin();
			Call("OnGUI");
			Drawn = GUI.drawn;
			EndFrame();
		}

		static void StartScripts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				List<MonoBehaviour> fresh = Scripts().Where(m => !m.started && m.enabled && Alive(m)).ToList();
				if (fresh.Count == 0) return;
				foreach (MonoBehaviour m in fresh) if (Alive(m)) EnsureStarted(m);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts() => objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());
		static bool Alive(Component c) => !c.dying && !c.gameObject.dying;

		static void EnsureStarted(MonoBehaviour m)
		{
			if (m.started) return;
			m.started = true;
			if (Invoke(m, "Start") is IEnumerator routine) StartCoroutine(m, routine, null);
		}

		static void Call(string method)
		{
			foreach (MonoBehaviour m in Scripts())
				if (m.enabled && Alive(m) && Method(m.GetType(), method) != null)
				{
					EnsureStarted(m);
					if (m.enabled && Alive(m)) Invoke(m, method);
				}
		}

		internal static void SendTrigger(GameObject target, Collider2D other)
		{
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour>().ToList())
				if (Alive(m) && Method(m.GetType(), "OnTriggerEnter2D") != null)
				{
					EnsureStarted(m);
					Invoke(m, "OnTriggerEnter2D", other);
				}
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		/// <summary>Calls a script's method; what it throws is printed as an error and ends that call only.</summary>
		static object Invoke(MonoBehaviour m, string name, params object[] args)
		{
			try { return Method(m.GetType(), name)?.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args.Length == 0 ? null : args, null); }
			catch (Exception e) { Fail(e); return null; }
		}

		static void Fail(Exception e) => Debug.LogError(e.GetType().Name + ": " + e.Message);

		internal static void MakeLive(GameObject root)
		{
			List<GameObject> tree = root.Tree().Where(g => !g.live).ToList();
			foreach (GameObject g in tree) { g.live = true; objects.Add(g); }
			foreach (MonoBehaviour m in tree.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) Wake(m);
		}

		internal static void Wake(MonoBehaviour m)
		{
			if (Alive(m)) Invoke(m, "Awake");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine { owner = owner, name = name, routine = routine };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			bool more;
			try { more = Alive(c.owner) && c.routine.MoveNext(); }
			catch (Exception e) { Fail(e); more = false; }
			if (!more) { coroutines.Remove(c); return; }
			c.frame = frameCount;
			c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
		}

		internal static void Destroy(Object obj, float seconds)
		{
			if (obj == null) return;
			if (seconds > 0) { doomed.Add((obj, time + seconds)); return; }
			IEnumerable<Object> gone = obj is GameObject g ? g.Tree().SelectMany(t => t.components.Cast<Object>().Prepend(t)) : new[] { obj };
			foreach (Object o in gone) o.dying = true;
			dying.Add(obj);
		}

		static void EndFrame()
		{
			foreach (var d in doomed.Where(d => time >= d.due - 1e-6).ToList()) { doomed.Remove(d); Destroy(d.obj, 0); }
			foreach (Object o in dying.ToList()) Finish(o);
			dying.Clear();
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Finish(g);
			Application.loadedLevelName = level;
			Print("Loaded level: " + level);
			OnLevelLoad?.Invoke(level);
		}

		static void Finish(Object obj)
		{
			if (obj is GameObject g)
			{
				g.transform.parentTransform?.children.Remove(g.transform);
				foreach (GameObject t in g.Tree().ToList())
				{
					objects.Remove(t);
					t.dying = t.destroyed = true;
					foreach (Component c in t.components) c.dying = c.destroyed = true;
				}
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.dying = c.destroyed = true;
			}
			coroutines.RemoveAll(c => c.owner.destroyed);
		}

		internal static void LoadLevel(string name) => pendingLevel = name;

		internal static void Print(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		internal static IEnumerable<T> Live<T>() where T : Component =>
			objects.Where(g => !g.dying).SelectMany(g => g.components.OfType<T>()).Where(c => !c.dying).ToList();
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>The frame's length times timeScale; inside FixedUpdate the fixed step.</summary>
		public static float deltaTime => Engine.inFixedStep ? Engine.FixedStep : Engine.frameLength * timeScale;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal sealed class State
		{
			public bool click;
			public int button;
			public Vector3 mouse;
			public Touch[] touches = new Touch[0];
			public KeyCode key;
			public Vector3 acceleration;
		}

		internal static State current = new State();

		/// <summary>A click of that button, or for button 0 a first touch, in this frame.</summary>
		public static bool GetMouseButtonDown(int button) => current.click && current.button == button || button == 0 && current.touches.Length > 0;
		public static Vector3 mousePosition => current.click ? current.mouse : current.touches.Length > 0 ? (Vector3)current.touches[0].position : new Vector3();
		public static int touchCount => current.touches.Length;
		public static Touch GetTouch(int index) => current.touches[index];
		public static Touch[] touches => current.touches;
		public static bool GetKeyDown(KeyCode key) => current.key == key && key != KeyCode.None;
		public static Vector3 acceleration => current.acceleration;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The save folder; the host sets it.</summary>
		public static string persistentDataPath { get; set; }
		/// <summary>Loads the level at the end of the frame: every object not kept by DontDestroyOnLoad goes.</summary>
		public static void LoadLevel(string name) => Engine.LoadLevel(name);
		/// <summary>No browser here: the address is printed.</summary>
		public static void OpenURL(string url) => Engine.Print("Open URL: " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Print(message?.ToString());
		public static void LogError(object message) => Engine.Print("Error: " + message);
	}

	public static class Random
	{
		static System.Random rng = new System.Random(0);
		static int lastSeed;
		public static int seed { get => lastSeed; set { lastSeed = value; rng = new System.Random(value); } }
		/// <summary>min to max, max excluded.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}
}
