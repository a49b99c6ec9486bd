using UnityEngine;
using Xunit;

public class EndTests {
	static StatTracker Stats () { return Play.Get<StatTracker>("_World"); }
	static string Text (string label) { return Play.Get<dfLabel>(label).Text; }

	/// <summary>
	/// The WinPiece is dropped on Brend, and the short wait lets its trigger fire.
	/// </summary>
	static void Win () {
		Play.Piece<WinPiece>(Play.At("Brend"));
		Play.Wait(0.05f);
	}

	[Fact]
	public void TheEndStopsBrendTalliesTheScoreSavesItAndUnlocksTheNextLevel () {
		Play.Reset();
		PlayerPrefs.SetInt("Sword_Score1", 70);
		PlayerPrefs.SetInt("StreakBonus1", 20);
		Play.Level();
		// With 70 stored, the label shows 30.
		Assert.Equal("30", Text("UnlockIn"));
		Stats().GainPoint(12);
		Win();
		Assert.False(Play.Get<CharacterController>("Brend").enabled);
		Assert.False(Play.Get<WalloFire>("WallOFire").enabled);
		Assert.False(Play.Get<dfButton>("PauseButton").IsVisible || Play.Get<dfPanel>("Thumbstick").IsVisible);
		// The stored total is 70 plus this run's 77, which gives 147.
		Assert.Equal(147, PlayerPrefs.GetInt("Sword_Score1"));
		Assert.Equal(77, PlayerPrefs.GetInt("High_Score1"));
		// The stored streak bonus rises by 10, from 20 to 30.
		Assert.Equal(30, PlayerPrefs.GetInt("StreakBonus1"));
		Play.Wait(3);
		Assert.InRange(Play.Get<dfPanel>("VictoryPanel").Position.y, 0, 0.1f);
		Play.Wait(9);
		Assert.Equal("20", Text("HeartScore"));
		Assert.Equal(4, Play.Get<dfScrollPanel>("HeartPanel").Controls.Count);
		Assert.Equal("12", Text("SwordScore"));
		Assert.Equal(12, Play.Get<dfScrollPanel>("SwordPanel").Controls.Count);
		Assert.True(Play.Get<dfPanel>("DeathPanel").IsVisible);
		Assert.Equal("25", Text("DeathScore"));
		Assert.Equal("20", Text("StreakScore"));
		Assert.Equal(2, Play.Get<dfScrollPanel>("StreakPanel").Controls.Count);
		// The final score is 20 hearts + 12 swords + 25 deaths + 20 streak = 77.
		Assert.Equal("77", Text("FinalScore"));
		Assert.Equal("0", Text("UnlockIn"));
		Assert.True(Play.Get<dfPanel>("LevelUnlocked").IsShown && Play.Get<dfPanel>("LevelUnlocked").IsInteractive);
	}

	[Fact]
	public void AnUnlockedLevelShowsUnlockedAndTheHighScoreOnlyRises () {
		Play.Reset();
		PlayerPrefs.SetInt("Sword_Score2", 250);
		PlayerPrefs.SetInt("High_Score2", 90);
		Play.Level(2);
		Assert.Equal("Unlocked!", Text("UnlockIn"));
		Assert.Equal("90", Text("HighScore"));
		Win();
		Play.Wait(8);
		Assert.Equal("40", Text("FinalScore"));
		// 40 is below the stored 90, so the high score stays at 90.
		Assert.Equal(90, PlayerPrefs.GetInt("High_Score2"));
		// The stored total is 250 + 40 = 290.
		Assert.Equal(290, PlayerPrefs.GetInt("Sword_Score2"));
		Assert.False(Play.Get<dfPanel>("LevelUnlocked").IsVisible);
		// The hidden, non-interactive NextLevel button refuses the press.
		Assert.False(Play.Get<dfButton>("NextLevel").MouseDown());
	}

	[Fact]
	public void TheLastLevelUnlocksNothing () {
		Play.Reset();
		PlayerPrefs.SetInt("Sword_Score6", 590);
		Play.Level(6);
		Win();
		Play.Wait(8);
		Assert.Equal("0", Text("UnlockIn"));
		Assert.False(Play.Get<dfPanel>("LevelUnlocked").IsVisible);
	}

	[Fact]
	public void AfterTheStageReplayNextLevelAndHomeLoadWithTimeRunning () {
		Play.Reset();
		PlayerPrefs.SetInt("Sword_Score1", 90);
		Play.Level();
		Win();
		Play.Wait(8);
		Play.Click("NextLevel");
		Play.Wait(0.05f);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal("200", Text("UnlockIn"));
		Win();
		Play.Wait(8);
		Play.Click("Replay");
		Play.Wait(0.05f);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.True(Play.Get<CharacterController>("Brend").enabled);
		Play.Click("PauseButton");
		Play.Click("PauseHome");
		// Going home from pause leaves time running at scale 1.
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		Play.Level();
		Win();
		Play.Click("Home");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SignedInPlayReportsAchievementsAndTheTotal () {
		Play.Menu();
		Play.Click("SignInButton");
		PlayerPrefs.SetInt("Sword_Score1", 90);
		Play.Level();
		string log = Play.Log(() => {
			Play.Piece<PickupPoints>(Play.At("Brend"));
			Play.Wait(0.05f);
			Stats().GainLifeHeart();
			Stats().HurtPending(0.5f);
			Play.Wait(1);
			Win();
			Play.Wait(8);
		});
		foreach (string report in new[] { "ACHIEVEMENT_ID_1 at 1 steps", "ACHIEVEMENT_ID_3 at 1 steps", "ACHIEVEMENT_ID_4 at 1 steps",
				"ACHIEVEMENT_ID_6 at 1 steps", "ACHIEVEMENT_ID_7 unlocked", "ACHIEVEMENT_ID_8 at 1 steps", "YOUR_ACHIEVEMENT_ID_VICTORY unlocked",
				"score 16 on LEADERBOARD_ID_1", "YOUR_ACHIEVEMENT_ID_LEVEL_2 unlocked" })
			Assert.Contains(report, log);
		((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
		Play.Level();
		// Once signed out, a run reports nothing to Play Games.
		Assert.DoesNotContain("Play Games", Play.Log(() => {
			Stats().GainPoint(1);
			Stats().LoseLife();
			Win();
		}));
	}
}
