/*
 * Moves the character in the X-Y plane from a touch joystick: it reshapes the stick input, eases
 * horizontal speed toward it, applies jump velocity or gravity, and moves the CharacterController,
 * while setting animation, facing and footstep sounds. Jump and Boost start upward motion from
 * outside. While the controller is disabled, motion is held at zero.
 */
using UnityEngine;
using System.Collections;

public class JoyStickMovement : MonoBehaviour {
	public string joystickID = "LeftJoystick";	// The dfTouchJoystick ID used for input 
	public float gravity = 10.0f;
	public Vector3 move;
	public float moveSpeed;
	public float jumpHeight;
	public float vert;
	public float horz;
	private bool faceRight = true;
	public float accel;
	private CharacterController cc;
	private Animator anim;
	public bool jumping;
	public float xMod , yMod;
	public BoxCollider attackHitbox;
	private bool rayGrounded;
	private int layerMask = 1 << 10;

	public AudioSource jumpAudio;
	public AudioSource stepAudio;
	public AudioSource landAudio;
	public AudioSource launchAudio;

	private bool footStepping;


	void Awake(){
		attackHitbox = GetComponent<BoxCollider> ();
		// Turns the layer-10 bit into a mask of every other layer, so ground rays ignore layer 10.
		layerMask = ~layerMask;
		anim = transform.FindChild("BrendMeshData").GetComponent<Animator>();
		cc = GetComponent<CharacterController>();
		moveSpeed = 9.0f;
		jumpHeight = 2.0f;
		accel = 2.0f;
	}
	void Update(){

		if(cc.enabled){
		Vector2 temp = dfTouchJoystick.GetJoystickPosition(joystickID);

		Vector3 input = new Vector3(temp.x, temp.y, 0.0f);

		

		RaycastHit hit;
		// Any of three one-unit rays counts as ground: one from the center, and two from one unit
		// left and right that start half a unit higher, so they reach only half a unit below.
		if(Physics.Raycast(transform.position, Vector3.down, out hit, 1.0f, layerMask) || Physics.Raycast(new Vector3(transform.position.x - 1, transform.position.y + 0.5f, 0), Vector3.down, out hit, 1.0f, layerMask) || Physics.Raycast(new Vector3(transform.position.x + 1, transform.position.y + 0.5f, 0), Vector3.down, out hit, 1.0f, layerMask)){ 
				rayGrounded = true;
				Debug.DrawRay(transform.position, Vector3.down * 1.0f, Color.green);
			Debug.DrawRay(new Vector3(transform.position.x - 1, transform.position.y + 0.5f, 0), Vector3.down * 1.0f, Color.green);
			Debug.DrawRay(new Vector3(transform.position.x + 1, transform.position.y + 0.5f, 0), Vector3.down * 1.0f, Color.green);
			} 
		else{ 
				rayGrounded = false;
				Debug.DrawRay(transform.position, Vector3.down * 1.0f, Color.black);
			}
		
		// If we are moving to much (due to the joystick deadzone being really small)
		// Then use the old trick to 'scale' the joystick position so that it looks like we can reach the full extents
		// Over the total distance
		// This is basically what hardcore gamers do all the time when they mod/dejitter their controllers
		if (input != Vector3.zero)
		{
			// v3.1 - We can recover the original 'length' of the vector, then perform this clamp scaling.
			float oldMagnitude = input.magnitude;
			// Rescales the stick to its clamped length squared, so a half push of 0.5 gives 0.25.
			input /= oldMagnitude;
			oldMagnitude = Mathf.Min(1, oldMagnitude);
			oldMagnitude *= oldMagnitude;
			input *= oldMagnitude;
		}
		if(input.x > 0.1f){
			faceRight = true;
			// Pushing against the current direction brakes five times faster; otherwise speed
			// moves at accel per second, so accel 2 reaches full speed from rest in half a second.
			if(horz < 0)
				horz += accel * 5 * Time.deltaTime;
			else if(horz < input.x)
				horz += accel * Time.deltaTime;
			else if(horz > 0.95 && input.x > 0.95f) 
				horz = 1;
			else if(horz > input.x) 
				horz -= accel  * Time.deltaTime;
		}
		else if(input.x < -0.1f){
			faceRight = false;
			if(horz > 0)
				horz -= accel * 5 * Time.deltaTime;
			else if(horz > input.x)
				horz -= accel * Time.deltaTime;
			else if(horz < -0.95 && input.x < -0.95f) 
				horz = -1;
			else if(horz < input.x) 
				horz += accel * Time.deltaTime;
		}
		else{
			// With the stick in its dead zone, speed decays at double rate and snaps to 0 within
			// 0.1.
			if(horz > 0.1f){
				horz -= accel * 2 * Time.deltaTime;
			}
			else if(horz < -0.1){
				horz += accel * 2 * Time.deltaTime;
			}
			else{ horz = 0; 
			}
		}

		// The flag keeps a single footstep loop running, because the coroutine reschedules itself.
		if(Mathf.Abs(horz) > 0.1f && !footStepping){
			footStepping =true;
			StartCoroutine(footsteps(0.25f));
		}

		if(cc.isGrounded && !jumping) {
			vert = -0.05f;
				}
		else{
			// Falling resets gravity to 5.3, overriding the lighter jump-button value; fall speed
			// stops growing once below -12.
			if(vert < 0) 
				gravity = 5.3f;
			if(vert >= -12.0f)
				vert -= gravity * Time.deltaTime;
			}

		anim.SetFloat("xSpeed", Mathf.Abs(horz));
		rotateTowardsFacing ();

		// Now make it move per second instead of per frame...
		move = new Vector3(horz - xMod, vert - yMod, 0) * moveSpeed * Time.deltaTime;

		// Move the controller
		cc.Move(move);	
		if(cc.isGrounded && jumping) {
			landAudio.Play ();
			jumping = false;
			anim.SetBool("Jumping", false);
				}
		}
		else{
			// EnableRagdoll reads move after disabling the controller, so it still gets the last
			// real step until this clears it.
			move = Vector3.zero;
			horz = 0;
			vert = 0;
		}
		
	}
	public void Jump(){
		// && binds tighter: controller-grounded, or ray-grounded with the controller enabled.
		if(cc.isGrounded || rayGrounded && cc.enabled) {
		jumping = true;
		anim.SetBool("Jumping", true);
		vert = jumpHeight;
			jumpAudio.Play ();
				}
	}
	public void Boost(float i){

		jumping = true;
		anim.SetBool("Jumping", true);
		vert = i;
		launchAudio.Play ();
	}

	private void rotateTowardsFacing(){
		if (faceRight) 
			transform.eulerAngles = Vector3.up;
		else
			transform.eulerAngles = Vector3.up * 180;
	}
	/// <summary>
	/// After each wait, plays a step only if ray-grounded, then reschedules with shorter gaps at
	/// higher speed (0.37, 0.55 or 0.7 s); at speed 0.1 or less the loop ends and clears the flag.
	/// </summary>
	private IEnumerator footsteps(float i){
		yield return new WaitForSeconds (i);
		if (Mathf.Abs (horz) > 0.1f) {
			if(rayGrounded) 
				stepAudio.Play (); 
			if(Mathf.Abs(horz) > 0.8f) 
				StartCoroutine(footsteps(0.37f));
			else if(Mathf.Abs(horz) > 0.5f) 
				StartCoroutine(footsteps(0.55f));
			else 
				StartCoroutine(footsteps(0.7f));
		}
		else
			footStepping = false;
	}
}
