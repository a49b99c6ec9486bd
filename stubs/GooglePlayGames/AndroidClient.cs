// Stand-in for the Google Play Games service on a device, not the service itself: it signs a local
// player in at once, keeps achievements and leaderboard scores in memory and prints each report.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Android {
	public class AndroidClient : IPlayGamesClient {
		bool signedIn;
		Dictionary<string, int> steps = new Dictionary<string, int>();
		HashSet<string> unlocked = new HashSet<string>();
		Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

		public void Authenticate (Action<bool> callback) {
			signedIn = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		public bool IsAuthenticated () { return signedIn; }

		public void SignOut () {
			signedIn = false;
			Debug.Log("Play Games: signed out");
		}

		public void IncrementAchievement (string achievementId, int count, Action<bool> callback) {
			steps.TryGetValue(achievementId, out int done);
			steps[achievementId] = done + count;
			Debug.Log("Play Games: achievement " + achievementId + " at " + steps[achievementId] + " steps");
			callback(true);
		}

		public void UnlockAchievement (string achievementId, Action<bool> callback) {
			unlocked.Add(achievementId);
			Debug.Log("Play Games: achievement " + achievementId + " unlocked");
			callback(true);
		}

		public void SubmitScore (string leaderboardId, long score, Action<bool> callback) {
			if (!boards.ContainsKey(leaderboardId))
				boards[leaderboardId] = new List<long>();
			boards[leaderboardId].Add(score);
			Debug.Log("Play Games: score " + score + " on " + leaderboardId);
			callback(true);
		}

		/// <summary>
		/// Prints the board's scores, best first; a null id prints every board.
		/// </summary>
		public void ShowLeaderboardUI (string leaderboardId) {
			foreach (string id in leaderboardId == null ? boards.Keys.ToList() : new List<string> { leaderboardId }) {
				boards.TryGetValue(id, out List<long> scores);
				Debug.Log("Leaderboard " + id + ": " + string.Join(", ", (scores ?? new List<long>()).OrderByDescending(s => s)));
			}
		}
	}
}
