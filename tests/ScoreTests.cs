/*
 * Plays one level per test through the Play helper and checks how StatTracker handles points,
 * hearts, lives, a loss and pausing. Each check reads the HUD labels and panels, the player prefs
 * or the tracker's own fields. Every test starts with Play.Reset then Play.Level, so none depends
 * on state left by another.
 */
using UnityEngine;
using Xunit;

public class ScoreTests {
	static StatTracker Stats () { return Play.Get<StatTracker>("_World"); }

	/// <summary>
	/// Drops a points pickup on Brend's position and waits a short time so the pickup can be
	/// collected before the next assertion.
	/// </summary>
	static void Pickup () {
		Play.Piece<PickupPoints>(Play.At("Brend"));
		Play.Wait(0.05f);
	}

	[Fact]
	public void APointUpdatesTheLabelAndTenPointsAddAHeart () {
		Play.Reset();
		Play.Level();
		Pickup();
		Assert.Equal("001", Play.Get<dfLabel>("Points").Text);
		// The pickup is consumed and leaves one sparkle effect and a playing item sound behind.
		Assert.Equal(0, Play.Count("PickupPoints"));
		Assert.Equal(1, Play.Count("ShinyParticles(Clone)"));
		Assert.True(Play.Get<AudioSource>("_itemAudio").isPlaying);
		for (int i = 0; i < 9; i++)
			Pickup();
		// After ten pickups the counter reaches ten, which raises the lives from the starting
		// three to four. Bladetotal counts the same ten pickups.
		Assert.Equal("010", Play.Get<dfLabel>("Points").Text);
		Assert.Equal(4, Stats()._lives);
		Assert.Equal(4, Play.Get<dfScrollPanel>("Hearts").Controls.Count);
		Assert.Equal(10, PlayerPrefs.GetInt("Bladetotal"));
	}

	[Fact]
	public void PointsPadToThreeDigitsAndCarryTheRemainderToTheNextHeart () {
		Play.Reset();
		Play.Level();
		Stats().GainPoint(9);
		Assert.Equal("009", Play.Get<dfLabel>("Points").Text);
		// 9 + 33 = 42 shows as "042", but the lives only go from 3 to 4. The counter keeps 32,
		// which is 42 minus the 10 spent on that one heart.
		Stats().GainPoint(33);
		Assert.Equal("042", Play.Get<dfLabel>("Points").Text);
		Assert.Equal(4, Stats()._lives);
		Assert.Equal(32, Stats()._pointCounter);
		Stats().GainPoint(100);
		Assert.Equal("142", Play.Get<dfLabel>("Points").Text);
		// Bladetotal is expected to be 3 here, one for each of the three GainPoint calls, whatever
		// the size of each gain.
		Assert.Equal(2, PlayerPrefs.GetInt("Bladetotal") - 1);
	}

	[Fact]
	public void AHeartAddsALifeAndARedSparkle () {
		Play.Reset();
		Play.Level();
		GameObject heart = new GameObject("Heart");
		PickUpHeart pickup = Play.Piece<PickUpHeart>(Play.At("Brend"));
		// The heart object is attached after the pickup is placed, and the pickup is expected to
		// destroy it when collected.
		pickup.Heart = heart;
		Play.Wait(0.05f);
		Assert.Equal(4, Stats()._lives);
		Assert.Equal(4, Play.Get<dfScrollPanel>("Hearts").Controls.Count);
		Assert.Null(Play.Find("Heart"));
		Assert.Equal(Color.red, Play.Get<ParticleSystem>("ShinyParticles(Clone)").startColor);
		Assert.Equal(0.5f, Play.Get<ParticleSystem>("ShinyParticles(Clone)").startLifetime);
	}

	[Fact]
	public void ThreeHeartsAtStartAndALostLifeRespawnsAtTheSpawnPoint () {
		Play.Reset();
		Play.Level();
		Assert.Equal(3, Stats()._lives);
		Assert.Equal(3, Play.Get<dfScrollPanel>("Hearts").Controls.Count);
		// With the spawn point at x 50, respawn should put Brend at 50, the fire wall about 30
		// units behind and the cameras 3 units ahead.
		Stats().spawnPoint = new Vector3(50, 10, 0);
		Stats().HurtPending(2);
		Play.Wait(2.1f);
		Assert.Equal(2, Stats()._lives);
		Assert.True(Play.Get<CharacterController>("Brend").enabled);
		Assert.InRange(Play.At("Brend").x, 50, 50.01f);
		Assert.InRange(Play.At("WallOFire").x, 20, 21);
		Assert.Equal(53, Play.At("Cameras").x, 0);
	}

	[Fact]
	public void TheLastLifeEndsInALossWithoutAStreakAndResetsIt () {
		Play.Reset();
		// The streak bonus is set before the level loads, so the loss must clear a value that
		// already existed.
		PlayerPrefs.SetInt("StreakBonus1", 30);
		Play.Level();
		Stats().GainPoint(5);
		Play.Piece<FlatPit>(Play.At("Brend") + new Vector3(0, 0, 5));
		for (int i = 0; i < 3; i++) {
			// The pit is moved onto Brend and then 5 units off in z, so each of the three passes
			// brings it onto him again and costs one life.
			Play.Find("FlatPit").transform.position = Play.At("Brend");
			Play.Wait(0.05f);
			Play.Find("FlatPit").transform.position += new Vector3(0, 0, 5);
			Play.Wait(0.05f);
		}
		Assert.Equal(0, Stats()._lives);
		Assert.False(Play.Get<CharacterController>("Brend").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("StreakBonus1"));
		Play.Wait(8);
		Assert.InRange(Play.Get<dfPanel>("VictoryPanel").Position.y, 0, 0.1f);
		// With no lives left the heart score is empty. The five points show as "05" on the sword
		// score and as "5" in the final total.
		Assert.Equal("", Play.Get<dfLabel>("HeartScore").Text);
		Assert.Equal("05", Play.Get<dfLabel>("SwordScore").Text);
		Assert.Equal("", Play.Get<dfLabel>("StreakScore").Text);
		Assert.Equal("5", Play.Get<dfLabel>("FinalScore").Text);
		Assert.Equal(5, PlayerPrefs.GetInt("Sword_Score1"));
		Assert.False(Play.Get<dfPanel>("DeathPanel").IsVisible);
	}

	[Fact]
	public void StatTrackerPauseLeavesForTheMenu () {
		Play.Reset();
		Play.Level();
		Stats().Pause();
		Play.Wait(1 / 60f);
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseHidesTheHudFreezesTimeAndResumeUndoesIt () {
		Play.Reset();
		Play.Level();
		Play.Click("PauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Get<dfPanel>("HealthScore").IsVisible || Play.Get<dfButton>("JumpButton").IsVisible || Play.Get<dfPanel>("Thumbstick").IsVisible);
		Assert.Equal(Vector2.zero, Play.Get<dfPanel>("PausePanel").Position);
		Assert.True(Play.Get<dfPanel>("GreyBack").IsVisible);
		// Stick input is given while paused, and one second later Brend and the fire wall must not
		// have moved.
		Play.Stick(1, 0);
		Vector3 brend = Play.At("Brend"), fire = Play.At("WallOFire");
		Play.Wait(1);
		Assert.Equal(brend, Play.At("Brend"));
		Assert.Equal(fire, Play.At("WallOFire"));
		Play.Click("ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.Get<dfPanel>("HealthScore").IsVisible && Play.Get<dfButton>("PauseButton").IsVisible);
		Assert.Equal(1700, Play.Get<dfPanel>("PausePanel").Position.y);
		Play.Wait(1);
		// After resuming, the same held stick input should carry Brend more than 2 units in one
		// second.
		Assert.True(Play.At("Brend").x > brend.x + 2);
		// Escape toggles the pause in both directions, as the two presses and the two time scales
		// show.
		Play.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Play.Key(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);
	}
}
