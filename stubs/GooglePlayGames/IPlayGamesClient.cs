// Stand-in for the Google Play Games plug-in, not the plug-in itself: the client that the platform
// works through, and the editor's client, which has no service behind it.
using System;

namespace GooglePlayGames.BasicApi {
	public interface IPlayGamesClient {
		void Authenticate (Action<bool> callback);
		bool IsAuthenticated ();
		void SignOut ();
		void IncrementAchievement (string achievementId, int steps, Action<bool> callback);
		void UnlockAchievement (string achievementId, Action<bool> callback);
		void SubmitScore (string leaderboardId, long score, Action<bool> callback);

		/// <summary>
		/// A null id shows every board.
		/// </summary>
		void ShowLeaderboardUI (string leaderboardId);
	}

	/// <summary>
	/// The editor's client: sign-in fails and every call answers false.
	/// </summary>
	public class DummyClient : IPlayGamesClient {
		public void Authenticate (Action<bool> callback) { callback(false); }
		public bool IsAuthenticated () { return false; }
		public void SignOut () {}
		public void IncrementAchievement (string achievementId, int steps, Action<bool> callback) { callback(false); }
		public void UnlockAchievement (string achievementId, Action<bool> callback) { callback(false); }
		public void SubmitScore (string leaderboardId, long score, Action<bool> callback) { callback(false); }
		public void ShowLeaderboardUI (string leaderboardId) {}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	// Named only by the delegates in src/GooglePlayGames/BasicApi/dfHellrazor.cs.
	public class Invitation {}
	public class TurnBasedMatch {}
}
