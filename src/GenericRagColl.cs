/*
 * When the player enters this trigger, the shared hit sound plays and StatTracker takes a life,
 * then respawns the player two seconds later through HurtPending.
 */
using UnityEngine;

public class GenericRagColl : MonoBehaviour {

	public StatTracker stats;
	public AudioSource audioHandler;

	// Use this for initialization
	void Start () {
		audioHandler = GameObject.Find ("_whamAudio").GetComponent<AudioSource> ();
		stats = GameObject.Find ("_World").GetComponent<StatTracker> ();
	}

	void OnTriggerEnter (Collider col) {
		if (col.tag == "Player") {
			audioHandler.Play ();
			stats.HurtPending (2.0f);
		}
	}
}
