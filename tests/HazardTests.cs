/*
 * Checks each hazard against Brend on a fresh level: pits, hits, spikeballs, rocks, hammers, timed
 * flames, arrows and falling pillars. Each test places a piece or builds its objects by hand, runs
 * the clock, then reads lives and deaths from the _World StatTracker and positions from the scene.
 * A disabled CharacterController counts as Brend being ragdolled.
 */
using UnityEngine;
using Xunit;

public class HazardTests {
	static StatTracker Stats () { return Play.Get<StatTracker>("_World"); }
	static bool Ragdolled () { return !Play.Get<CharacterController>("Brend").enabled; }

	/// <summary>
	/// Runs Brend to the right into a piece 5 units ahead.
	/// </summary>
	static void RunInto () {
		Play.Stick(1, 0);
		Play.Wait(0.75f);
		Play.Stick(0, 0);
	}

	[Fact]
	public void APitCostsALifeAndRespawnsAtOnceWithTheFireBehind () {
		Play.Reset();
		Play.Level();
		Play.Piece<FlatPit>(new Vector3(5, -3, 0));
		RunInto();
		// Lives drop to 2 and the hearts panel holds one control per life. Brend is back near the
		// start at once, with no ragdoll, and the fire is reset about 30 units behind him.
		Assert.Equal(2, Stats()._lives);
		Assert.Equal(2, Play.Get<dfScrollPanel>("Hearts").Controls.Count);
		Assert.Equal(1, Stats()._deathCount);
		Assert.False(Ragdolled());
		Assert.InRange(Play.At("Brend").x, 0, 3);
		Assert.InRange(Play.At("WallOFire").x, -30, -28);
	}

	[Fact]
	public void AHitRagdollsAndRespawnsAfterTwoSecondsAndASpikeballAfterThree () {
		Play.Reset();
		Play.Level();
		GenericRagColl hit = Play.Piece<GenericRagColl>(Play.At("Brend"));
		Play.Wait(0.05f);
		Assert.Equal(2, Stats()._lives);
		Assert.True(Ragdolled());
		Assert.True(Play.Get<AudioSource>("_whamAudio").isPlaying);
		// Switching the trigger off stops the hit from landing again. The waits then time a single
		// ragdoll: Brend is still down at 1.95 seconds and up by 2.05.
		hit.GetComponent<BoxCollider>().enabled = false;
		Play.Wait(1.9f);
		Assert.True(Ragdolled());
		Play.Wait(0.1f);
		Assert.False(Ragdolled());
		Spikeball spike = Play.Piece<Spikeball>(Play.At("Brend"));
		Play.Wait(0.05f);
		Assert.Equal(1, Stats()._lives);
		Assert.True(Ragdolled());
		spike.GetComponent<BoxCollider>().enabled = false;
		Play.Wait(2.9f);
		Assert.True(Ragdolled());
		Play.Wait(0.1f);
		Assert.False(Ragdolled());
	}

	static GameObject Rock () {
		// Registers a rock prefab built in code: a trigger body with a 4-second life timer and a
		// collision script, both given the same break particle.
		return Host.AddPrefab("TestRock", () => {
			GameObject rock = new GameObject("Rock");
			rock.AddComponent<Rigidbody>();
			rock.AddComponent<BoxCollider>().isTrigger = true;
			lifeTimerRock life = rock.AddComponent<lifeTimerRock>();
			life.lTime = 4;
			life.rockParticle = (GameObject)Resources.Load("ShinyParticles");
			rock.AddComponent<RockColl>().rockParticle = life.rockParticle;
			return rock;
		});
	}

	[Fact]
	public void FallingRocksCostALifeAndBreakOnSafeGround () {
		Play.Reset();
		Play.Level();
		RockSpawner spawner = new GameObject("Spawner").AddComponent<RockSpawner>();
		spawner.transform.position = new Vector3(0, 10, 0);
		spawner.rock = Rock();
		spawner.spawnRate = 5;
		// With the spawner 10 units above Brend, the first rock hits him within 2.5 seconds. It
		// costs one life and breaks into a single particle.
		Play.Wait(2.5f);
		Assert.Equal(2, Stats()._lives);
		Assert.Equal(0, Play.Count("Rock(Clone)"));
		Assert.Equal(1, Play.Count("ShinyParticles(Clone)"));
		spawner.transform.position = new Vector3(20, 10, 0);
		// A block tagged Safe under the moved spawner catches the next rock. That rock breaks
		// without costing a life, which brings the particle count to 2.
		GameObject safe = Play.Solid(new Vector3(20, 0, 0), new Vector3(2, 1, 2));
		safe.tag = "Safe";
		Play.Wait(5);
		Assert.Equal(2, Stats()._lives);
		Assert.Equal(0, Play.Count("Rock(Clone)"));
		Assert.Equal(2, Play.Count("ShinyParticles(Clone)"));
	}

	[Fact]
	public void ARockBreaksAtTheEndOfItsTimeAfterItsSidewaysPush () {
		Play.Reset();
		Play.Level();
		Object.Instantiate(Rock(), new Vector3(50, 100, 0), Quaternion.Euler(0, 0, 0));
		Play.Wait(2);
		// Dropped at x 50, far from Brend, the rock is moving left faster than 5 units a second
		// after 2 seconds. It breaks once its 4-second life ends.
		Assert.True(Play.Find("Rock(Clone)").GetComponent<Rigidbody>().velocity.x < -5);
		Play.Wait(2.1f);
		Assert.Equal(0, Play.Count("Rock(Clone)"));
		Assert.Equal(1, Play.Count("ShinyParticles(Clone)"));
	}

	static Hammering Hammer (float x) {
		GameObject hammer = new GameObject("Hammer");
		hammer.AddComponent<AudioSource>();
		Hammering slam = hammer.AddComponent<Hammering>();
		slam.dust = hammer.AddComponent<ParticleSystem>();
		slam.slamPoint = hammer.transform;
		hammer.transform.position = new Vector3(x, -3.2f, 0);
		return slam;
	}

	[Fact]
	public void TheHammerPushesBrendAwayWithinAboutSevenUnits () {
		Play.Reset();
		Play.Level();
		// A hammer 8 units away leaves Brend at x 0. One 5 units away plays its sound and pushes
		// him past x -1.
		Hammer(8);
		Play.Wait(0.6f);
		Assert.InRange(Play.At("Brend").x, -0.01f, 0.01f);
		Hammer(5);
		Play.Wait(2.4f);
		Assert.True(Play.Get<AudioSource>("Hammer").isPlaying);
		Assert.True(Play.At("Brend").x < -1);
	}

	[Fact]
	public void FlamesFireInTurnForSixTenthsOfASecond () {
		Play.Reset();
		Play.Level();
		FireTimerController control = new GameObject("Flames").AddComponent<FireTimerController>();
		FireTimer[] fires = new FireTimer[3];
		for (int i = 0; i < 3; i++) {
			GameObject flame = new GameObject("Flame" + i);
			flame.transform.position = new Vector3(50 + 5 * i, 0, 0);
			flame.AddComponent<AudioSource>();
			flame.AddComponent<BoxCollider>().enabled = false;
			fires[i] = flame.AddComponent<FireTimer>();
		}
		control.fire1 = fires[0];
		control.fire2 = fires[1];
		control.fire3 = fires[2];
		// The flames sit at x 50, 55 and 60 with their colliders off. After 1.1, 2.1 and 3.1
		// seconds the first, second and third colliders are on in turn, and the first has sunk
		// below y -1 once its turn passes.
		Play.Wait(1.1f);
		Assert.True(fires[0].GetComponent<BoxCollider>().enabled);
		Assert.False(fires[1].GetComponent<BoxCollider>().enabled);
		Play.Wait(1);
		Assert.False(fires[0].GetComponent<BoxCollider>().enabled);
		Assert.True(fires[1].GetComponent<BoxCollider>().enabled);
		Assert.True(fires[0].transform.position.y < -1);
		Play.Wait(1);
		Assert.True(fires[2].GetComponent<BoxCollider>().enabled);
		fires[0].gameObject.SetActive(false);
		Play.Wait(1);
		Assert.False(fires[0].GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ArrowsDropNearTheSpawnerAndFall () {
		Play.Reset();
		Play.Level();
		SpawnArrow spawner = new GameObject("Arrows").AddComponent<SpawnArrow>();
		spawner.transform.position = new Vector3(40, 20, 0);
		spawner.arrow = Host.AddPrefab("TestArrow", () => {
			GameObject arrow = new GameObject("Arrow");
			arrow.AddComponent<arrowScript>();
			return arrow;
		});
		Play.Wait(10);
		Transform[] all = Object.FindObjectsOfType<Transform>();
		int arrows = 0;
		foreach (Transform t in all) {
			if (t.name != "Arrow(Clone)")
				continue;
			arrows++;
			// Every arrow spawned in 10 seconds lies within 1.5 units of the spawner's x, sits
			// below it and has an x rotation of 270.
			Assert.InRange(t.position.x, 38.5f, 41.5f);
			Assert.True(t.position.y < 20);
			Assert.Equal(new Vector3(270, 0, 0), t.eulerAngles);
		}
		Assert.InRange(arrows, 1, 10);
	}

	[Fact]
	public void APillarFallsAfterATouchAndComesBackOnRespawn () {
		Play.Reset();
		Play.Level();
		PillarFall pillar = Play.Piece<PillarFall>(new Vector3(5, -2, 0));
		pillar.delayTime = 2;
		RunInto();
		Play.Wait(0.5f);
		Assert.Equal(-2, pillar.transform.position.y);
		Play.Wait(2);
		Assert.True(pillar.transform.position.y < -3);
		Stats().Respawn();
		// Respawn puts the fallen pillar back at once, and it stays up without a fresh touch.
		Assert.Equal(new Vector3(5, -2, 0), pillar.transform.position);
		Play.Wait(0.5f);
		Assert.Equal(-2, pillar.transform.position.y);
	}
}
