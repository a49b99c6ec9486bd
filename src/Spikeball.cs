/*
 * On player contact, turns on the player's ragdoll and runs a coroutine that takes a life at once
 * and respawns three seconds later.
 */
using UnityEngine;
using System.Collections;

public class Spikeball : MonoBehaviour {

	public EnableRagdoll ragdoll;
	public StatTracker stats;

	// Use this for initialization
	void Start () {

		ragdoll = GameObject.Find("Brend").GetComponent<EnableRagdoll>();
		stats = GameObject.Find ("_World").GetComponent<StatTracker> ();
	
	}

	void OnTriggerEnter (Collider col) {
		if (col.tag == "Player") {
			ragdoll.EnableRagDoll();
			StartCoroutine(YieldForReload(3.0f));
		}
	}
	
	IEnumerator YieldForReload (float i) {
		// LoseLife runs before the first yield, so the life is taken immediately on contact.
		stats.LoseLife();
		yield return new WaitForSeconds(i);
		stats.Respawn();
	}
}
