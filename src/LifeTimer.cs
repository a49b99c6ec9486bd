/*
 * Destroys its GameObject lTime seconds after it wakes, using a coroutine started in Awake.
 */
using UnityEngine;
using System.Collections;

public class LifeTimer : MonoBehaviour {
	public float lTime;

	void Awake () {
		StartCoroutine(YieldForDestroy(lTime));
	}
	
	IEnumerator YieldForDestroy(float i) {
		yield return new WaitForSeconds(i);
		Destroy(gameObject);
	}
}
