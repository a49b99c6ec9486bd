/*
 * Switches a character between animated movement with a CharacterController and a physics ragdoll
 * built from its child rigidbodies and colliders, and can push or set velocity on every limb at
 * once.
 */
using UnityEngine;

public class EnableRagdoll : MonoBehaviour {
	Rigidbody[] rigids;
	Collider[] colliders;
	JoyStickMovement movement;
	CharacterController cc;
	
	void Start () {
		cc = GetComponent<CharacterController>();
		rigids = GetComponentsInChildren<Rigidbody>();
		colliders = GetComponentsInChildren<Collider>();
		movement = GetComponent<JoyStickMovement>();
		DisableRagDoll();

	}
	void Update(){
		if(Input.GetKeyDown(KeyCode.Y)){ cc.enabled = true; }
		if(Input.GetKeyDown(KeyCode.U)){ cc.enabled = false; }
		if(Input.GetKeyDown(KeyCode.Space)){ EnableRagDoll(); }
		if(Input.GetKeyDown(KeyCode.LeftShift)){ DisableRagDoll(); }
	}
	
	public void DisableRagDoll(){
		GetComponentInChildren<Animator>().enabled = true;
		foreach(Rigidbody R in rigids){
			R.isKinematic = true;
		}
		foreach(Collider R in colliders){
			R.enabled = false;
		}
		// The collider list includes the CharacterController itself, so the loop above disabled it
		// and it must be re-enabled here; EnableRagDoll likewise disables it again after its own
		// loop.
		cc.enabled = true;
	}
	public void EnableRagDoll(){
		cc.enabled = false;
		GetComponentInChildren<Animator>().enabled = false;
		foreach(Rigidbody R in rigids){
			R.isKinematic = false;
			// Each limb inherits the last movement step, scaled by 45.
			R.velocity = movement.move * 45.0f;
		}
		foreach(Collider R in colliders){
			R.enabled = true;
		}
		cc.enabled = false;
	}
	
	public void AddForceWhole(Vector3 forceDir, float Amplitude){
		foreach(Rigidbody R in rigids){
			R.AddForce(forceDir * Amplitude);
		}
	}
	
	public void AddVelWhole(Vector3 forceDir, float Amplitude){
		foreach(Rigidbody R in rigids){
			R.velocity = forceDir * Amplitude;
		}
	}
}
