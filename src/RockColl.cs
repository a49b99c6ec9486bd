/*
 * A rock that, on touching the player, has StatTracker take a life and respawn the player after
 * two seconds. On touching either the player or anything tagged Safe, it leaves its particle
 * effect and destroys itself.
 */
using UnityEngine;

public class RockColl : MonoBehaviour {

	public EnableRagdoll ragdoll;
	public StatTracker stats;
	public GameObject rockParticle;

	// Use this for initialization
	void Start () {

		ragdoll = GameObject.Find("Brend").GetComponent<EnableRagdoll>();
		stats = GameObject.Find ("_World").GetComponent<StatTracker> ();

	}

	void OnTriggerEnter (Collider col) {
		if (col.tag == "Player") {
			stats.HurtPending (2.0f);
			Instantiate (rockParticle, transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
			Destroy (gameObject);
		}
		if (col.tag == "Safe") {
			Instantiate (rockParticle, transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
			Destroy (gameObject);
		}
	}
}
