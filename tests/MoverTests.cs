/*
 * Checks the pieces that move Brend or manage other pieces: the bumper, the wheel, the ground
 * keeper, the carrying platform, chance and timed removal, and distance culling. Each test loads a
 * fresh level, adds a piece on or near Brend, and reads his JoyStickMovement state or the pieces'
 * transforms after short waits.
 */
using UnityEngine;
using Xunit;

public class MoverTests {
	[Fact]
	public void TheBumperBoostsBrendUp () {
		Play.Reset();
		Play.Level();
		BumperBlast bumper = Play.Piece<BumperBlast>(Play.At("Brend"));
		Animator anim = bumper.gameObject.AddComponent<Animator>();
		Play.Wait(0.05f);
		Assert.True(anim.GetBool("bump"));
		Assert.True(Play.Get<JoyStickMovement>("Brend").jumping);
		Assert.True(Play.Get<AudioSource>("LaunchAudio").isPlaying);
		Play.Wait(0.3f);
		Assert.True(Play.At("Brend").y > 0);
	}

	[Fact]
	public void TheWheelPushesBrendWhileHeIsOnIt () {
		Play.Reset();
		Play.Level();
		wheelResistance wheel = Play.Piece<wheelResistance>(Play.At("Brend") + new Vector3(5, 0, 0), 14);
		JoyStickMovement move = Play.Get<JoyStickMovement>("Brend");
		Play.Wait(0.05f);
		Assert.True(wheel.onWheel);
		// A 14-unit trigger 5 units ahead already contains Brend. The mods are 0.7 × |cos 0.5| ≈
		// 0.61 and 0.7 × sin 0.5 ≈ 0.34, and he is pushed left.
		Assert.Equal(0.7f * Mathf.Abs(Mathf.Cos(0.5f)), move.xMod, 2);
		Assert.Equal(0.7f * Mathf.Sin(0.5f), move.yMod, 2);
		Assert.True(Play.At("Brend").x < -0.1f);
		wheel.transform.position = new Vector3(100, 0, 0);
		Play.Wait(0.05f);
		Assert.False(wheel.onWheel);
		// Moving the wheel away clears onWheel and both mods.
		Assert.Equal(0, move.xMod);
		Assert.Equal(0, move.yMod);
	}

	[Fact]
	public void DontGoThroughMePullsBrendToTheGroundUnderIt () {
		Play.Reset();
		Play.Level(1, false);
		Play.Solid(new Vector3(30, 0, 0), new Vector3(4, 1, 4));
		DontGoThroughMe keeper = new GameObject("Keeper").AddComponent<DontGoThroughMe>();
		keeper.transform.position = new Vector3(30, 2, 0);
		Play.Wait(0.05f);
		// With no level floor, the keeper at y 2 holds Brend at y 0.5, the top of the 1-high
		// block. Raised to y 3, the keeper lets him fall below 0.
		Assert.Equal(0.5f, Play.At("Brend").y, 1);
		keeper.transform.position = new Vector3(30, 3, 0);
		Play.Wait(0.2f);
		Assert.True(Play.At("Brend").y < 0);
	}

	[Fact]
	public void APlatformCarriesBrendWhileHeIsOnIt () {
		Play.Reset();
		Play.Level();
		ParentPlatform platform = Play.Piece<ParentPlatform>(Play.At("Brend"));
		Play.Wait(0.05f);
		Assert.Equal(platform.transform, platform.player.parent);
		platform.transform.position += new Vector3(0, 0, 10);
		// While parented to the platform, Brend moves with it in the same frame. Lifting him to y
		// 20 unparents him.
		Assert.Equal(10, Play.At("Brend").z);
		Play.Wait(0.05f);
		Assert.Equal(platform.transform, platform.player.parent);
		platform.player.position = new Vector3(0, 20, 0);
		Play.Wait(0.05f);
		Assert.Null(platform.player.parent);
	}

	[Fact]
	public void PiecesVanishByChanceOrAfterTheirTime () {
		Play.Reset();
		Play.Level();
		new GameObject("Never").AddComponent<spawnChance>().chance = 0;
		new GameObject("Always").AddComponent<spawnChance>().chance = 1;
		GameObject timed = Host.AddPrefab("TestTimed", () => {
			GameObject g = new GameObject("Timed");
			g.AddComponent<LifeTimer>().lTime = 1;
			return g;
		});
		Object.Instantiate(timed, Vector3.zero, Quaternion.Euler(0, 0, 0));
		Play.Wait(0.9f);
		// A chance of 0 removes its object and a chance of 1 keeps it. The 1-second timer removes
		// its clone between 0.9 and 1.1 seconds.
		Assert.Null(Play.Find("Never"));
		Assert.NotNull(Play.Find("Always"));
		Assert.NotNull(Play.Find("Timed(Clone)"));
		Play.Wait(0.2f);
		Assert.Null(Play.Find("Timed(Clone)"));
	}

	/// <summary>
	/// Builds a piece at x with the children Spikes at index 0 and TimedFire at index 1, then adds
	/// the culling script T.
	/// </summary>
	static GameObject Culled<T> (float x) where T : MonoBehaviour {
		GameObject piece = new GameObject(typeof(T).Name);
		piece.transform.position = new Vector3(x, 0, 0);
		foreach (string name in new[] { "Spikes", "TimedFire" })
			new GameObject(name).transform.parent = piece.transform;
		piece.AddComponent<T>();
		return piece;
	}

	[Fact]
	public void FarPiecesSwitchTheirChildrenOffButTimedFireStaysOn () {
		Play.Reset();
		Play.Level();
		GameObject near = Culled<Culling>(-40), far = Culled<Culling>(60), fire = Culled<CullingFire>(60);
		Play.Wait(0.1f);
		Assert.True(near.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(far.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(far.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(fire.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(fire.transform.GetChild(1).gameObject.activeSelf);
		Play.Find("Brend").transform.position = new Vector3(30, -3.2f, 0);
		Play.Get<StatTracker>("_World").spawnPoint = new Vector3(30, -3.2f, 0);
		Play.Get<StatTracker>("_World").Respawn();
		// Respawning at x 30 updates culling at once: the pieces at 60 switch on and the one at
		// -40 switches off.
		Assert.True(far.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(fire.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(near.transform.GetChild(0).gameObject.activeSelf);
	}
}
