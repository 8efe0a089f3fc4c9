// Stand-in for the Unity engine's Social API: it hands every call to the platform that was
// activated. With none, nobody signs in, nothing is reported and no list opens.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		/// <summary>The platform that Activate set, or null.</summary>
		public static ISocialPlatform Active;

		public static ILocalUser localUser => (Active ?? NoPlatform.platform).localUser;
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => (Active ?? NoPlatform.platform).ReportProgress(achievementID, progress, callback);
		public static void ShowAchievementsUI() => (Active ?? NoPlatform.platform).ShowAchievementsUI();
		public static void ShowLeaderboardUI() => (Active ?? NoPlatform.platform).ShowLeaderboardUI();

		class NoPlatform : ISocialPlatform, ILocalUser
		{
			internal static readonly NoPlatform platform = new NoPlatform();
			public ILocalUser localUser => this;
			public void Authenticate(Action<bool> callback) => callback(false);
			public bool authenticated => false;
			public string userName => "";
			public string id => "";
			public bool underage => false;
			public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
			public void ShowAchievementsUI() => Console.WriteLine("no social platform: no achievements to show");
			public void ShowLeaderboardUI() => Console.WriteLine("no social platform: no leaderboard to show");
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		bool underage { get; }
	}
}
