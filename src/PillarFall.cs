using UnityEngine;
using System.Collections;

/// <summary>
/// Pillar that starts falling after the player touches it and speeds up in stages.
/// </summary>
public class PillarFall : MonoBehaviour {

	bool falling;
	bool touched;
	public float delayTime;
	float dropSpeed;
	Vector3 originalPos;
	// Use this for initialization

	void Start () {
		dropSpeed = 1.0f;
		originalPos = transform.position;
	}
		
	void OnEnable() {
		StatTracker.OnRespawn += ResetPos;
	}
	
	void OnDisable() {
		StatTracker.OnRespawn -= ResetPos;
	}

	void OnTriggerEnter(Collider col) {
		// The touched check blocks a second fall coroutine until the respawn.
		if (col.gameObject.tag == "Player" && touched == false) {
			touched = true;
			StartCoroutine (YieldForFall (delayTime));
		}
	}
	//so small that the player doesn't instantly kill himself
	IEnumerator YieldForFall (float i) {
		// With delayTime 2: falls after 1 s at speed 1, speed 8 at 3 s, speed 30 at 5 s.
		yield return new WaitForSeconds(i / 2);
		falling = true;
		yield return new WaitForSeconds(i);
		dropSpeed = 8.0f;
		yield return new WaitForSeconds(i);
		dropSpeed = 30.0f;
	}
	// Update is called once per frame
	void Update () {
		if (falling == true)
			transform.position = new Vector3 (transform.position.x, transform.position.y - dropSpeed * Time.deltaTime);
	}
	//resets the falling pillar
	void ResetPos() {
		// A running fall coroutine is stopped, so the pillar waits for a new touch.
		StopAllCoroutines ();
		touched = false;
		falling = false;
		transform.position = originalPos;
		dropSpeed = 1.0f;
		falling = false;
	}
}
