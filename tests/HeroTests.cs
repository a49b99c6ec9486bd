/*
 * Checks how Brend answers input on a fresh level: the joystick, the jump button, touches and the
 * ragdoll keys, plus the two camera scripts. Tests drive input through Play's Stick, Click and Key
 * helpers or the host's touches. They then read Brend's position and facing, his JoyStickMovement
 * state and the BrendMeshData animator.
 */
using UnityEngine;
using Xunit;

public class HeroTests {
	static Animator Anim () { return Play.Get<Animator>("BrendMeshData"); }

	[Fact]
	public void TheStickRunsBrendAndTurnsHimAndALightPushStaysSlow () {
		Play.Reset();
		Play.Level();
		Play.Stick(0.5f, 0);
		Play.Wait(2);
		float slow = Play.At("Brend").x;
		// Half a push moves him 2 to 6 units in two seconds, and a full push then adds 12 to 18
		// more.
		Assert.InRange(slow, 2, 6);
		Play.Stick(1, 0);
		Play.Wait(2);
		Assert.InRange(Play.At("Brend").x - slow, 12, 18);
		Assert.Equal(1, Anim().GetFloat("xSpeed"));
		Assert.Equal(Vector3.up, Play.Find("Brend").transform.eulerAngles);
		Assert.Equal(-3.2f, Play.At("Brend").y, 3);
		Play.Stick(-1, 0);
		Play.Wait(1);
		// Running left turns his yaw to 180 degrees.
		Assert.Equal(Vector3.up * 180, Play.Find("Brend").transform.eulerAngles);
		Play.Stick(0, 0);
		Play.Wait(2);
		Assert.Equal(0, Play.Get<JoyStickMovement>("Brend").horz);
		Play.Stick(1, 0);
		Play.Wait(1);
		Play.Stick(0.2f, 0);
		Play.Wait(2);
		// After a full push, easing the stick to 0.2 leaves horz at 0, the same as no push.
		Assert.Equal(0, Play.Get<JoyStickMovement>("Brend").horz);
	}

	[Fact]
	public void HoldingJumpJumpsHigherThanATapAndLandingEndsTheJump () {
		Play.Reset();
		Play.Level();
		dfButton jump = Play.Get<dfButton>("JumpButton");
		Assert.True(jump.MouseDown());
		Play.Wait(0.5f);
		float held = Play.At("Brend").y;
		Assert.True(Anim().GetBool("Jumping"));
		Assert.True(Play.Find("JumpAudio").GetComponent<AudioSource>().isPlaying);
		jump.MouseUp();
		Play.Wait(2);
		Assert.Equal(-3.2f, Play.At("Brend").y, 3);
		Assert.False(Play.Get<JoyStickMovement>("Brend").jumping);
		Assert.False(Anim().GetBool("Jumping"));
		jump.MouseDown();
		jump.MouseUp();
		Play.Wait(0.5f);
		// A tap, read 0.5 seconds later, has Brend more than a unit lower than the held jump had
		// him.
		Assert.True(held > Play.At("Brend").y + 1);
	}

	[Fact]
	public void NoJumpInTheAir () {
		Play.Reset();
		// With no floor Brend is falling when the jump is pressed, so the jump is refused.
		Play.Level(1, false);
		Play.Wait(0.2f);
		Play.Click("JumpButton");
		Assert.False(Play.Get<JoyStickMovement>("Brend").jumping);
		Assert.True(Play.Get<JoyStickMovement>("Brend").vert < 0);
	}

	[Fact]
	public void TouchMovementSteersInTheSideQuartersAndJumpsFromTheTop () {
		Play.Reset();
		Play.Level();
		Play.Get<JoyStickMovement>("Brend").enabled = false;
		Play.Find("Brend").AddComponent<Movement>().cam = Camera.main;
		// Movement replaces the joystick script. A touch at x 1200 runs him right, one at x 100
		// turns him left, and one at y 600 jumps.
		Host.Touch(new Vector2(1200, 100));
		Play.Wait(1);
		Assert.True(Play.At("Brend").x > 3);
		Host.Touch(new Vector2(640, 100));
		Play.Wait(1);
		float x = Play.At("Brend").x;
		Host.Touch(new Vector2(100, 100));
		Play.Wait(0.1f);
		Assert.Equal(Vector3.up * 180, Play.Find("Brend").transform.eulerAngles);
		Host.Touch(new Vector2(640, 600));
		Play.Wait(0.1f);
		Host.Touch();
		Assert.True(Play.At("Brend").y > -3);
		Assert.True(Anim().GetBool("Jumping"));
		Assert.InRange(Play.At("Brend").x, x - 2, x);
		Play.Wait(1);
		Assert.Equal(-3.2f, Play.At("Brend").y, 2);
		// Two touches at once, one at the top and one on the right, still make him jump.
		Host.Touch(new Vector2(640, 600), new Vector2(1200, 100));
		Play.Wait(0.1f);
		Host.Touch();
		Assert.True(Play.At("Brend").y > -3);
	}

	[Fact]
	public void TheRagdollStopsTheHeroAndFliesOnAndKeysPutItBack () {
		Play.Reset();
		Play.Level();
		Play.Stick(1, 0);
		Play.Wait(1);
		Play.Key(KeyCode.Space);
		CharacterController cc = Play.Get<CharacterController>("Brend");
		Rigidbody head = Play.Get<Rigidbody>("Head");
		Vector3 headAt = head.transform.position, brendAt = Play.At("Brend");
		Assert.False(cc.enabled);
		Assert.False(Anim().enabled);
		Assert.False(head.isKinematic);
		Play.Wait(0.5f);
		Assert.Equal(brendAt, Play.At("Brend"));
		// The body stays where the ragdoll began, while the head, no longer kinematic, carries on
		// more than 3 units ahead.
		Assert.True(head.transform.position.x > headAt.x + 3);
		// LeftShift and Y put the hero back, and Space and U ragdoll him.
		Play.Key(KeyCode.LeftShift);
		Assert.True(cc.enabled && Anim().enabled && head.isKinematic);
		Assert.False(head.GetComponent<BoxCollider>().enabled);
		Play.Key(KeyCode.U);
		Assert.False(cc.enabled);
		Play.Key(KeyCode.Y);
		Assert.True(cc.enabled);
	}

	[Fact]
	public void TheCameraFollowsBrendAndPushesAheadOfTheFire () {
		Play.Reset();
		Play.Level();
		Transform fire = Play.Find("WallOFire").transform;
		Vector3 fireAt = fire.position;
		// Putting the fire 15 units behind the cameras and 10 below them pushes the cameras ahead
		// of CamTarget.
		fire.position = Play.At("Cameras") - new Vector3(15, 10, 0);
		Play.Wait(0.1f);
		Assert.True(Play.At("Cameras").x > Play.At("CamTarget").x + 0.5f);
		fire.position = fireAt;
		Play.Stick(1, 0);
		Play.Wait(4);
		Play.Stick(0, 0);
		Play.Wait(3);
		Assert.Equal(Play.At("Brend"), Play.At("BrendPos"));
		Assert.InRange(Play.At("Cameras").x, Play.At("CamTarget").x - 1, Play.At("CamTarget").x);
		Play.Wait(5);
		float distance = Vector3.Distance(Play.At("Cameras"), Play.At("WallOFire"));
		Assert.True(Play.At("Cameras").x > Play.At("CamTarget").x + 1);
		// After 5 more seconds standing still, the fire has caught up. The cameras are pushed
		// ahead of the target and stay 10 to 21 units from the fire.
		Assert.InRange(distance, 10, 21);
	}

	[Fact]
	public void CamMoveEasesToAPointRightOfAndAboveThePlayer () {
		Play.Reset();
		Play.Level();
		CamMove cam = new GameObject("Follow").AddComponent<CamMove>();
		cam._player = Play.Find("Brend");
		cam.transform.position = new Vector3(0, 0, -26);
		Play.Wait(3);
		Assert.InRange(cam.transform.position.x, 2.9f, 3);
		Assert.InRange(cam.transform.position.y, 2.7f, 2.8f);
		// Starting from (0, 0, -26), the camera eases to about x 3 and y 2.75 within 3 seconds and
		// keeps its z.
		Assert.Equal(-26, cam.transform.position.z);
	}
}
