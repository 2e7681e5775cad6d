// Stand-in for the Unity engine (not Unity's code): immediate-mode GUI that paints nothing but keeps each
// call of the frame, and the Social API that forwards to the active sign-in platform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUIStyleState
	{
		public Texture2D background;
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
	}

	public sealed class GUISkin : Asset
	{
		public GUIStyle box = new GUIStyle(), label = new GUIStyle(), button = new GUIStyle();
		public GUISkin(string name) : base(name) { }
	}

	public static class GUI
	{
		/// <summary>One GUI call of a frame: its kind, rect (y from the top) and text or texture name.</summary>
		public sealed class Drawn
		{
			public string kind, content;
			public Rect rect;
			public override string ToString() => kind + " " + rect + " " + content;
		}

		static GUISkin current, builtIn;
		internal static List<Drawn> drawn = new List<Drawn>();
		static bool pressed;

		/// <summary>Setting null gives the default skin back.</summary>
		public static GUISkin skin { get => current; set => current = value ?? (builtIn ??= new GUISkin("default")); }

		internal static void Begin()
		{
			drawn = new List<Drawn>();
			pressed = false;
		}

		static void Keep(string kind, Rect rect, string content) => drawn.Add(new Drawn { kind = kind, rect = rect, content = content ?? "" });

		/// <summary>True in the frame of a left click or touch inside rect, for the first button of the frame that holds it.</summary>
		public static bool Button(Rect rect, string text) => Press(rect, "Button", text);
		public static bool Button(Rect rect, Texture image) => Press(rect, "Button", image?.name);

		static bool Press(Rect rect, string kind, string content)
		{
			Keep(kind, rect, content);
			if (pressed || !Input.GetMouseButtonDown(0)) return false;
			Vector3 p = Input.mousePosition;
			if (!rect.Contains(new Vector2(p.x, Screen.height - p.y))) return false;
			return pressed = true;
		}

		/// <summary>A box without text keeps the name of the skin's box background.</summary>
		public static void Box(Rect rect, string text) => Keep("Box", rect, string.IsNullOrEmpty(text) ? current?.box.normal.background?.name : text);
		public static void Label(Rect rect, string text) => Keep("Label", rect, text);
		public static void DrawTexture(Rect rect, Texture image) => Keep("Texture", rect, image?.name);
		public static void DrawTexture(Rect rect, Texture image, ScaleMode mode) => Keep("Texture", rect, image?.name);
	}

	/// <summary>The signed-in player of the active platform.</summary>
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	/// <summary>A sign-in and leaderboard service; Social forwards to the active one.</summary>
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowLeaderboardUI();
	}

	public static class Social
	{
		public static ISocialPlatform Active;
		public static ILocalUser localUser => Platform.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Platform.ReportScore(score, board, callback);
		public static void ShowLeaderboardUI() => Platform.ShowLeaderboardUI();
		static ISocialPlatform Platform => Active ?? throw new InvalidOperationException("No social platform is active");
	}
}
