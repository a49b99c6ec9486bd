/*
 * Copies the target's position every frame in LateUpdate, after Update movement has run.
 */
using UnityEngine;

public class BrendTracker : MonoBehaviour {
	public GameObject target;
	// Use this for initialization
	void Start () {
		
	}

	void LateUpdate () {
		transform.position = target.transform.position;
	}
}
