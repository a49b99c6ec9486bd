/*
 * Checks sign-in, sign-out and the leaderboards through the Social API, from the menu and from a
 * level. Play.Log captures console output so the tests can read what each leaderboard shows.
 */
using UnityEngine;
using Xunit;

public class PlayGamesTests {
	[Fact]
	public void OneButtonSignsInAndOutAndTheReminderHides () {
		Play.Menu();
		dfLabel status = Play.Get<dfLabel>("SignInStatus");
		Play.Click("SignInButton");
		Assert.Equal("Success!", status.Text);
		Assert.True(status.IsVisible);
		Assert.Equal("SignOut", Play.Get<dfButton>("SignInButton").BackgroundSprite);
		// A successful sign-in stores EverSignedIn, which keeps the reminder hidden even after
		// signing out and reloading the menu.
		Assert.Equal(1, PlayerPrefs.GetInt("EverSignedIn"));
		Play.Wait(1.1f);
		Assert.False(status.IsVisible);
		Assert.False(Play.Get<dfSprite>("SignInReminder").IsVisible);
		Play.Click("SignInButton");
		Assert.Equal("Logged out!", status.Text);
		Assert.False(Social.localUser.authenticated);
		Assert.Equal("Red-signin_Medium_base_44dp", Play.Get<dfButton>("SignInButton").BackgroundSprite);
		Play.Load("Main_Menu");
		Assert.False(Play.Get<dfSprite>("SignInReminder").IsVisible);
		Play.Click("SignInTest");
		Assert.Equal(Color.green, Play.Get<dfButton>("SignInTest").NormalBackgroundColor);
	}

	[Fact]
	public void ASignInThatFailsShowsFailedAndKeepsTheReminder () {
		Play.Menu();
		// Clearing Social.Active after the menu loads makes the sign-in fail, so nothing is stored
		// and the reminder stays.
		Social.Active = null;
		Play.Click("SignInButton");
		Assert.Equal("FAILED!", Play.Get<dfLabel>("SignInStatus").Text);
		Assert.False(PlayerPrefs.HasKey("EverSignedIn"));
		Play.Wait(1);
		Assert.True(Play.Get<dfSprite>("SignInReminder").IsVisible);
	}

	[Fact]
	public void TheLeaderboardButtonSignsInFirstThenShowsEveryBoard () {
		Play.Menu();
		Play.Click("LeaderboardButton");
		Assert.True(Social.localUser.authenticated);
		Assert.Equal(1, PlayerPrefs.GetInt("EverSignedIn"));
		Social.ReportScore(42, "LEADERBOARD_ID_3", ok => {});
		// The first click signs in, and the second shows every board, including the score reported
		// just before it.
		Assert.Contains("Leaderboard LEADERBOARD_ID_3: 42", Play.Log(() => Play.Click("LeaderboardButton")));
	}

	[Fact]
	public void TheLevelsBoardShowsTheScoreThatTheEndPanelReported () {
		Play.Menu();
		Play.Click("SignInButton");
		Play.Level(2);
		// Winning level 2 reports a score of 40 to that level's board.
		Play.Piece<WinPiece>(Play.At("Brend"));
		Play.Wait(0.1f);
		Assert.Contains("Leaderboard LEADERBOARD_ID_2: 40", Play.Log(() => Play.Click("LevelLeaderboard")));
	}

	[Fact]
	public void SignedOutTheLevelsBoardButtonSignsIn () {
		Play.Menu();
		Play.Level();
		Play.Click("LevelLeaderboard");
		Assert.True(Social.localUser.authenticated);
	}
}
