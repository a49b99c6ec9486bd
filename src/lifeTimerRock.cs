/*
 * Launches the rock downward at 12.5 units per second, adds a random leftward force after 1.65
 * seconds, and after lTime seconds swaps it for a particle effect.
 */
using UnityEngine;
using System.Collections;

public class lifeTimerRock : MonoBehaviour {
	public float lTime;
	public GameObject rockParticle;
	// Use this for initialization
	void Awake () {
		StartCoroutine(YieldForDestroy(lTime));
		StartCoroutine(YieldForVelocity (1.65f));
		GetComponent<Rigidbody>().velocity = new Vector3 (0, -12.5f, 0);
	}

	IEnumerator YieldForVelocity(float i){
		yield return new WaitForSeconds (i);
		GetComponent<Rigidbody>().AddForce(UnityEngine.Random.Range (-500, -1150),0,0);
	}
	IEnumerator YieldForDestroy(float i){
		yield return new WaitForSeconds (i);
		MakeDestroy ();
	}

	/// <summary>
	/// Other scripts can call this to end the rock early.
	/// </summary>
	public void MakeDestroy(){
		Instantiate(rockParticle, transform.position, Quaternion.Euler(0,0,0));
		Destroy(gameObject);
	}
}
