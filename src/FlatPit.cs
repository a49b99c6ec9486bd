/*
 * When the player enters this trigger, one life is taken from the shared StatTracker and the
 * player respawns at once.
 */
using UnityEngine;

public class FlatPit : MonoBehaviour {

	public StatTracker stats;

	// Use this for initialization
	void Start () {
		stats = GameObject.Find ("_World").GetComponent<StatTracker>();
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
				stats.LoseLife();
			stats.Respawn();
		}
	}
}
