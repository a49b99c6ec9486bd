/*
 * Checks the main menu: the level select slide, the level buttons and score locks, the options
 * menu, the sound and backdrop toggles, the credits and exit. Most tests start from Play.Menu and
 * press controls through Play.Click, which asserts that each control takes the press. Saved
 * choices are read from PlayerPrefs and checked again after the menu or the level reloads.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void PlaySlidesTheLevelSelectUpAndASecondClickOrEscapeSlidesItAway () {
		Play.Menu();
		dfPanel panel = Play.Get<dfPanel>("LevelSelect"), grey = Play.Get<dfPanel>("GreyBack");
		Assert.Equal(-1700, panel.Position.y);
		Play.Click("PlayButton");
		Play.Wait(3);
		// Within 3 seconds the panel slides from y -1700 to 0 and the grey backdrop fades in. A
		// second click or Escape slides the panel back and hides the grey.
		Assert.InRange(panel.Position.y, -0.1f, 0);
		Assert.True(grey.IsVisible && grey.Opacity > 0.95f);
		Play.Click("PlayButton");
		Play.Wait(3);
		Assert.InRange(panel.Position.y, -1700, -1699.9f);
		Assert.False(grey.IsVisible);
		Play.Click("PlayButton");
		Play.Wait(3);
		Play.Key(KeyCode.Escape);
		Play.Wait(3);
		Assert.InRange(panel.Position.y, -1700, -1699.9f);
		Assert.False(grey.IsVisible);
	}

	[Fact]
	public void CloseLevelsHidesItsPanelOneSecondAfterTheRelease () {
		Play.Menu();
		Play.Get<CloseLevels>("Level1").OnMouseUp(null, null);
		Play.Wait(1);
		// The panel is still shown one second after the release and is gone by 1.2 seconds.
		Assert.True(Play.Get<dfPanel>("LevelSelect").IsVisible);
		Play.Wait(0.2f);
		Assert.False(Play.Get<dfPanel>("LevelSelect").IsVisible);
	}

	[Fact]
	public void ALevelButtonStoresTheLevelAndLoadsTheLevelScene () {
		Play.Reset();
		// A level 1 score of 150 clears the 100 needed for level 2, so the Level2 button works and
		// loads the Level scene.
		PlayerPrefs.SetInt("Sword_Score1", 150);
		Play.Load("Main_Menu");
		Play.Click("PlayButton");
		Play.Click("Level2");
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.NotNull(Play.Find("Brend"));
	}

	[Fact]
	public void ScoreUnlockShowsProgressAndUnlocksAtOneHundredTimesTheLevel () {
		Play.Reset();
		PlayerPrefs.SetInt("Sword_Score1", 100);
		PlayerPrefs.SetInt("Sword_Score2", 150);
		Play.Load("Main_Menu");
		Assert.Equal("100", Play.Get<dfLabel>("Score1").Text);
		Assert.Equal("100", Play.Get<dfLabel>("Score2").Text);
		Assert.True(Play.Get<dfButton>("Level2").IsEnabled);
		Assert.False(Play.Get<dfButton>("Lock2").IsVisible);
		// Level 3 needs 100 × 2 = 200 and the level 2 score is 150, so it shows 150/200 and stays
		// locked. Level 4 shows 0/300.
		Assert.Equal("150/200", Play.Get<dfLabel>("Score3").Text);
		Assert.Equal("0/300", Play.Get<dfLabel>("Score4").Text);
		Assert.True(Play.Get<dfButton>("Lock3").IsVisible);
		// The locked button refuses the press, so the menu stays loaded.
		Assert.False(Play.Get<dfButton>("Level3").MouseDown());
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheOptionsMenuStartsHiddenAndOpensAndCloses () {
		Play.Menu();
		dfSprite menu = Play.Get<dfSprite>("OptionsMenu");
		Assert.False(menu.IsVisible);
		Play.Click("OptionsButton");
		Assert.True(menu.IsVisible && menu.IsInteractive);
		Play.Click("OptionsClose");
		Assert.False(menu.IsVisible || menu.IsInteractive);
		Play.Click("OptionsButton");
		Play.Key(KeyCode.Escape);
		Assert.False(menu.IsVisible);
	}

	[Fact]
	public void TheSoundButtonMutesAndTheStoredChoiceMutesTheNextMenuAndLevel () {
		Play.Menu();
		Play.Click("OptionsButton");
		Play.Click("SoundButton");
		// Turning sound off stores 0 and pauses the listener. The stored choice pauses it again
		// when the next menu or level loads.
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn"));
		Assert.Equal("ButtonNo", Play.Get<dfButton>("SoundButton").BackgroundSprite);
		Assert.True(AudioListener.pause);
		AudioListener.pause = false;
		Play.Load("Main_Menu");
		Assert.True(AudioListener.pause);
		Assert.Equal("ButtonNo", Play.Get<dfButton>("SoundButton").BackgroundSprite);
		AudioListener.pause = false;
		Play.Level();
		Assert.True(AudioListener.pause);
		Play.Load("Main_Menu");
		Play.Click("OptionsButton");
		Play.Click("SoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("soundOn"));
		Assert.Equal("ButtonYes", Play.Get<dfButton>("SoundButton").BackgroundSprite);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void TheBackdropButtonTogglesTheMenuBackdropAndTheLevelBuildsItOnlyWhenOn () {
		Play.Menu();
		// The menu backdrop has 147 children while it is on. Turning it off destroys the menu
		// backdrop and leaves the level's Backdrop with no children, and turning it back on gives
		// the level 91.
		Assert.Equal(147, Play.Find("MenuBackdrop").transform.childCount);
		Play.Click("OptionsButton");
		Play.Click("BackdropButton");
		Assert.Equal(0, PlayerPrefs.GetInt("backdropOn"));
		Assert.Null(Play.Find("MenuBackdrop"));
		Play.Level();
		Assert.Equal(0, Play.Find("Backdrop").transform.childCount);
		Play.Load("Main_Menu");
		Assert.Null(Play.Find("MenuBackdrop"));
		Play.Click("OptionsButton");
		Play.Click("BackdropButton");
		Assert.Equal(1, PlayerPrefs.GetInt("backdropOn"));
		Assert.NotNull(Play.Find("MenuBackdrop"));
		Play.Level();
		Assert.Equal(91, Play.Find("Backdrop").transform.childCount);
	}

	[Fact]
	public void CreditsShowScrollWrapAndGoBack () {
		Play.Menu();
		Play.Click("OptionsButton");
		Play.Click("CreditsButton");
		Assert.False(Play.Get<dfSprite>("OptionsMenu").IsVisible);
		Assert.True(Play.Get<dfLabel>("SpecialThanks").IsShown);
		Assert.Equal("Art - Code - Design", Play.Get<dfLabel>("DanTitle").Text);
		Assert.Equal("Sam Harlow", Play.Get<dfLabel>("Dan").Text);
		dfPanel credits = Play.Get<dfPanel>("Credits");
		Play.Wait(2);
		// The credits scroll to about y 201 in 2 seconds and wrap back near the top by 10.5
		// seconds. Back and Escape both return them to 0.
		Assert.InRange(credits.Position.y, 199, 203);
		Play.Wait(8.5f);
		Assert.InRange(credits.Position.y, 0, 60);
		Play.Click("CreditsBack");
		Assert.False(Play.Get<dfPanel>("CreditsBackdrop").IsVisible);
		Assert.Equal(0, credits.Position.y);
		Play.Click("OptionsButton");
		Play.Click("CreditsButton");
		Play.Wait(1);
		Play.Key(KeyCode.Escape);
		Assert.False(credits.IsShown);
		Assert.Equal(0, credits.Position.y);
	}

	[Fact]
	public void ExitEndsTheProgram () {
		Play.Menu();
		Play.Click("ExitButton");
		Assert.True(Host.quit);
		// The quit flag is static host state, so it is cleared before the next test.
		Host.quit = false;
	}
}
