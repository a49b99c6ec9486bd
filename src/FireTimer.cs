/*
 * Flame trap that blast() raises for 0.6 seconds. It plays its sound and enables its box collider
 * while Update eases it up to its start height. The coroutine then turns the collider off, and the
 * flame sinks toward 11 units below that height.
 */
using UnityEngine;
using System.Collections;

public class FireTimer : MonoBehaviour {	

	private bool flameEnabled;
	private float StartPos;
	public AudioSource audioSelf;

	// Use this for initialization
	void Start () {
		audioSelf = GetComponent<AudioSource>();
		// The start height is read once, so both the raised and the lowered targets in Update are
		// relative to where the object was placed.
		StartPos = transform.position.y;
	}

	public void blast(){
		// An inactive object cannot start coroutines, so the blast is skipped entirely.
		if (gameObject.activeSelf) {
			EnableFlames ();
			StartCoroutine(YieldForDisable(0.6f));
		}
	}
	public IEnumerator YieldForDisable(float i){
		yield return new WaitForSeconds (i);
		DisableFlames ();
	}

			
			void EnableFlames(){
		audioSelf.Play();
		GetComponent<BoxCollider>().enabled = true;
		flameEnabled = true;
	}
	
	void DisableFlames(){
		GetComponent<BoxCollider>().enabled = false;
		flameEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (flameEnabled == true) {
			// The flame rises at rate 2.5 but drops at 4.5, so it retracts faster than it appears.
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, StartPos, transform.position.z), (Time.deltaTime * 2.5f));
		} else {
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, (StartPos - 11), transform.position.z), (Time.deltaTime * 4.5f));
		}
	}
}
