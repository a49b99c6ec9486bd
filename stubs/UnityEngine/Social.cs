// Stand-in for the Unity engine, not the engine itself: the social API, which hands every call on to
// the active platform.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowLeaderboardUI ();
	}
}

namespace UnityEngine {
	public static class Social {
		static ISocialPlatform active;

		/// <summary>
		/// Until a platform is activated, a local one whose user is signed out and whose calls
		/// answer false.
		/// </summary>
		public static ISocialPlatform Active {
			get { return active ?? (active = new Local()); }
			set { active = value; }
		}
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI(); }

		class Local : ISocialPlatform, ILocalUser {
			public ILocalUser localUser { get { return this; } }
			public bool authenticated { get { return false; } }
			public void Authenticate (Action<bool> callback) { callback(false); }
			public void ReportProgress (string achievementID, double progress, Action<bool> callback) { callback(false); }
			public void ReportScore (long score, string board, Action<bool> callback) { callback(false); }
			public void ShowLeaderboardUI () {}
		}
	}
}
