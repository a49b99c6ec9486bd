/*
 * Checks how the level's wall of fire moves: it slows as it nears Brend, runs faster with a stored
 * streak, and stops inside a checkpoint's safe zone. Each test resets saved state and loads a
 * fresh level, then places the fire or a checkpoint and runs the clock.
 */
using UnityEngine;
using Xunit;

public class FireTests {
	[Fact]
	public void TheFireRunsAtSevenFarAwayAndSlowsNearBrend () {
		Play.Reset();
		Play.Level();
		Assert.Equal(0, PlayerPrefs.GetInt("StreakBonus1"));
		Assert.True(PlayerPrefs.HasKey("StreakBonus1"));
		Play.Find("WallOFire").transform.position = new Vector3(-60, -3.2f, 0);
		Play.Wait(1);
		// The fire starts at x -60, far from Brend, and covers 7 units in one second. Precision 1
		// compares both values to one decimal place.
		Assert.Equal(7, Play.At("WallOFire").x + 60, 1);
		Play.Find("WallOFire").transform.position = new Vector3(-15, -3.2f, 0);
		Play.Wait(1);
		// At x -15 it covers 7 × 0.66 = 4.62 units in the second, and at x -5 it covers 7 × 0.45 =
		// 3.15.
		Assert.Equal(7 * 0.66f, Play.At("WallOFire").x + 15, 1);
		Play.Find("WallOFire").transform.position = new Vector3(-5, -3.2f, 0);
		Play.Wait(1);
		Assert.Equal(7 * 0.45f, Play.At("WallOFire").x + 5, 1);
		Assert.Equal(Play.At("Cameras").y - 10, Play.At("WallOFire").y, 3);
	}

	[Theory]
	[InlineData(30, 10)]
	[InlineData(200, 14)]
	public void AStoredStreakSpeedsTheFireUpToFourteen (int streak, float speed) {
		Play.Reset();
		PlayerPrefs.SetInt("StreakBonus3", streak);
		Play.Level(3);
		Assert.Equal(speed, Play.Get<WalloFire>("WallOFire").fireSpeed);
	}

	/// <summary>
	/// Builds a checkpoint with a 6-unit trigger at x, its banner at height 0 and its spawn spot at
	/// Brend's floor height of -3.2.
	/// </summary>
	static setSpawn Checkpoint (float x) {
		setSpawn check = Play.Piece<setSpawn>(new Vector3(x, -2, 0), 6);
		check.Banner = new GameObject("Banner");
		check.Banner.transform.position = new Vector3(x, 0, 0);
		check.spawnSpot = new GameObject("SpawnSpot").transform;
		check.spawnSpot.position = new Vector3(x, -3.2f, 0);
		return check;
	}

	[Fact]
	public void ACheckpointPlaysTheFanfareOnceMovesTheSpawnAndRaisesItsBanner () {
		Play.Reset();
		Play.Level();
		Checkpoint(8);
		Play.Stick(1, 0);
		Play.Wait(1.2f);
		Play.Stick(0, 0);
		AudioSource fanfare = Play.Get<AudioSource>("_fanfareAudio");
		Assert.True(fanfare.isPlaying);
		Assert.Equal(new Vector3(8, -3.2f, 0), Play.Get<StatTracker>("_World").spawnPoint);
		Assert.True(Play.Get<WalloFire>("WallOFire").safeZone);
		Play.Wait(4);
		Assert.InRange(Play.At("Banner").y, 5.85f, 5.9f);
		Assert.InRange(Play.At("Banner").z, 1.71f, 1.76f);
		fanfare.Stop();
		Play.Stick(1, 0);
		Play.Wait(1.5f);
		Assert.False(Play.Get<WalloFire>("WallOFire").safeZone);
		Play.Stick(0, 0);
		// Respawning at the checkpoint puts the fire back in its safe zone, and the fanfare,
		// stopped above, does not play again.
		Play.Get<StatTracker>("_World").Respawn();
		Play.Wait(0.1f);
		Assert.True(Play.Get<WalloFire>("WallOFire").safeZone);
		Assert.False(fanfare.isPlaying);
	}

	[Fact]
	public void TheFireStopsNearBrendInASafeZone () {
		Play.Reset();
		Play.Level();
		Checkpoint(0);
		Play.Find("WallOFire").transform.position = new Vector3(-5, -3.2f, 0);
		Play.Wait(1);
		Assert.Equal(-5, Play.At("WallOFire").x);
	}
}
