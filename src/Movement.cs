/*
 * Moves the character from raw touches: a touch in the right or left quarter of the screen steers,
 * a touch in the top quarter jumps, and the resulting speeds move a CharacterController and set
 * animation and facing.
 */
using UnityEngine;
//Movement Script for a Touch Screen Third Person Game
public class Movement : MonoBehaviour {
	
	public Camera cam;
	private Animator anim;
	private CharacterController cc;
	
	private Vector3 move;
	
	public float accel;
	private float vert;
	private float horz;
	private bool jumping;
	private bool anyHorz;
	private float jumpZone;
	private bool faceRight = true;
	
	// Use this for initialization
	
	void Start () {
		accel = 2.0f;
		// Screen y counts up from the bottom, so touches above this lie in the top quarter.
		jumpZone = Screen.height * 0.75f;
		anim = transform.FindChild("BrendMeshData").GetComponent<Animator>();
		cc = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		//get the # of touches
		int count = Input.touchCount;
		//if there's any touches...
		if(cc.isGrounded && jumping) {
			// Landing is checked first, against the grounded state left by last frame's move.
			jumping = false;
			anim.SetBool("Jumping", false);
		}
		if(count > 0){
			float x = Screen.width * 0.25f;
			// Both bounds come from screen width: x ends the left quarter, and y starts the right
			// quarter.
			float y = Screen.width * 0.75f;
			anyHorz = false;
			for (int i = 0; i < count; i++) {
				Vector2 touch = Input.GetTouch(i).position;
				Vector3 realTouch = cam.ScreenToWorldPoint(touch);
				realTouch.z = 0;
				// Only the first steering touch in a frame counts; anyHorz blocks later ones.
				if (touch.x > y && !anyHorz) {
					anyHorz = true;
					faceRight = true;
					if(horz < 0)
						horz += accel * 5 * Time.deltaTime;
					else if(horz < 0.95)
						horz += accel * Time.deltaTime;
					else if(horz > 0.95)
						horz = 1;
					anim.SetFloat("xSpeed", Mathf.Abs(horz));
				}	
				else if (touch.x < x && !anyHorz) {
					anyHorz= true;
					faceRight = false;
					if(horz > 0)
						horz -= accel * 5 * Time.deltaTime;
					else if(horz > -0.95)
						horz -= accel * Time.deltaTime;
					else if(horz < -0.95)
						horz = -1;
					anim.SetFloat("xSpeed", Mathf.Abs(horz));
				}
				
				// This is checked for every touch; a jump from an earlier touch in the frame stands.
				if (touch.y > jumpZone && cc.isGrounded) {
					jumping = true;
					anim.SetBool("Jumping", true);
					// A jump speed of 2.1 times the fixed 9 gives about 18.9 units per second
					// upward at the start.
					vert = 2.1f;
				} else if(cc.isGrounded && !jumping)
					vert = -0.01f;
			}
			if(!anyHorz){
				if(horz > 0.1f){
					horz -= accel * 2 * Time.deltaTime;
				}
				else if(horz < -0.1){
					horz += accel * 2 * Time.deltaTime;
				}
				else{ horz = 0; }
				
				anim.SetFloat("xSpeed", Mathf.Abs(horz));
			}
		}		
		else{
			if(horz > 0.1f){
				horz -= accel * 2 * Time.deltaTime;
			}
			else if(horz < -0.1){
				horz += accel * 2 * Time.deltaTime;
			}
			else{ horz = 0; }
			
			anim.SetFloat("xSpeed", Mathf.Abs(horz));
		}
		
		// Gravity subtracts a fixed 0.1 each frame, independent of Time.deltaTime.
		if(!cc.isGrounded) 
			vert -= 0.1f;
		rotateTowardsFacing ();
		move = new Vector3(horz, vert, 0) * 9 * Time.deltaTime;
		cc.Move(move);		
		
		
	}
	
	private void rotateTowardsFacing(){
		if (faceRight) 
			transform.eulerAngles = Vector3.up;
		else
			transform.eulerAngles = Vector3.up * 180;
	}
}
