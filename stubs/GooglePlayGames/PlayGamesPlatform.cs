// Stand-in for the Google Play Games plug-in (not its code): the sign-in service is not rebuilt. One local
// player signs in, unless the host makes sign-in fail; reported scores are kept per board in memory and
// printed when the leaderboard is shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
	public sealed class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
		/// <summary>Set by a test to make the next sign-ins fail.</summary>
		public bool failSignIn;
		public readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();

		/// <summary>Makes this the platform that Social uses.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		internal static void Reset() => Instance = new PlayGamesPlatform();

		public ILocalUser localUser => this;

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Play Games sign-in " + (failSignIn ? "failed" : "succeeded"));
			callback(!failSignIn);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!scores.ContainsKey(board)) scores[board] = new List<long>();
			scores[board].Add(score);
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			foreach (var board in scores) Debug.Log("Leaderboard " + board.Key + ": " + string.Join(", ", board.Value));
		}
	}
}
