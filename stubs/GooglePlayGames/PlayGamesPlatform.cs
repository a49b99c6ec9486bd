// Stand-in for the Google Play Games plug-in, not the plug-in itself: the platform that the game
// activates and calls for sign-in, achievements and leaderboards, working through the client that
// PlayGamesClientFactory gives it.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		static PlayGamesPlatform instance;
		IPlayGamesClient client = PlayGamesClientFactory.GetPlatformPlayGamesClient();

		/// <summary>
		/// Makes the one platform Social.Active.
		/// </summary>
		public static PlayGamesPlatform Activate () {
			if (instance == null)
				instance = new PlayGamesPlatform();
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return client.IsAuthenticated(); } }

		public void Authenticate (Action<bool> callback) { client.Authenticate(callback); }
		public void SignOut () { client.SignOut(); }
		public void IncrementAchievement (string achievementID, int steps, Action<bool> callback) { client.IncrementAchievement(achievementID, steps, callback); }

		/// <summary>
		/// Progress of 100 unlocks the achievement.
		/// </summary>
		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			if (progress >= 100)
				client.UnlockAchievement(achievementID, callback);
			else
				callback(false);
		}

		public void ReportScore (long score, string board, Action<bool> callback) { client.SubmitScore(board, score, callback); }
		public void ShowLeaderboardUI () { client.ShowLeaderboardUI(null); }
		public void ShowLeaderboardUI (string leaderboardId) { client.ShowLeaderboardUI(leaderboardId); }
	}
}
