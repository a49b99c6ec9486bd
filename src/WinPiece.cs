/*
 * On player contact, disables the player's CharacterController and slides in the victory panel,
 * both found by name in Start.
 */
using UnityEngine;
using GooglePlayGames;

public class WinPiece : MonoBehaviour {

	public VictorySlideIn slideIn;
	public CharacterController Brendcc;

	// Use this for initialization
	void Start () {
		Brendcc = GameObject.Find ("Brend").GetComponent<CharacterController> ();
		slideIn = GameObject.Find ("VictoryPanel").GetComponent<VictorySlideIn> ();
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			Brendcc.enabled = false;
			slideIn.Victory ();
		}
	}
}
