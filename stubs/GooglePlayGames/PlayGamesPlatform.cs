// Stand-in for the Google Play Games sign-in service: once activated, the local user of this
// machine signs in; achievement progress is kept per id while signed in; the lists are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly Dictionary<string, double> progresses = new Dictionary<string, double>();

		/// <summary>The configuration asks for nothing that this stand-in offers.</summary>
		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }

		/// <summary>Makes the platform the one that Social calls go to, once for the program's run.</summary>
		public static void Activate()
		{
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform();
		}

		public ILocalUser localUser => this;
		public bool authenticated { get; private set; }
		public string userName => authenticated ? Environment.UserName : "";
		public string id => authenticated ? Environment.MachineName + "/" + Environment.UserName : "";
		public bool underage => false;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (authenticated)
				progresses[achievementID] = progress;
			callback(authenticated);
		}

		public void ShowAchievementsUI()
		{
			Console.WriteLine("achievements: " + (progresses.Count == 0 ? "none reported" : string.Join(", ", progresses.Select(p => p.Key + " " + p.Value + "%"))));
		}

		/// <summary>Prints the leaderboards that the game's GPGSIds class names; no score is ever reported.</summary>
		public void ShowLeaderboardUI()
		{
			var ids = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("GPGSIds")).FirstOrDefault(t => t != null);
			var boards = ids == null ? new string[0] : ids.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.StartsWith("leaderboard_")).Select(f => (string)f.GetValue(null)).ToArray();
			Console.WriteLine("leaderboard: " + (boards.Length == 0 ? "none" : string.Join(", ", boards)) + ", no scores");
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
		}
	}
}
