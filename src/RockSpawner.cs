/*
 * Spawns a copy of the rock prefab at this position one second after start, then again every
 * spawnRate seconds.
 */
using UnityEngine;

public class RockSpawner : MonoBehaviour {

	public GameObject rock;
	public float spawnRate;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("spawnRock", 1f, spawnRate);
	}

	void spawnRock () {
		if(gameObject.activeSelf)
			Instantiate (rock, transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
	}
}
