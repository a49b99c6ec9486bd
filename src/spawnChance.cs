/*
 * Destroys the object at start unless a random draw is at most chance.
 */
using UnityEngine;

public class spawnChance : MonoBehaviour {
	public float chance;
	// Use this for initialization
	void Start () {
		float rand = UnityEngine.Random.Range (0f, 1f);
		if (rand > chance) {
						Destroy (gameObject);
				}
	}
}
