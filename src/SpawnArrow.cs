/*
 * Every half second from start, while active, spawns an arrow with a 20% chance at a random x up
 * to 1.5 units either side.
 */
using UnityEngine;

public class SpawnArrow : MonoBehaviour {

    public GameObject arrow;
	
	void Start () {
        InvokeRepeating("spawnArrow", 0f, 0.5f);
	}

    void Update()
    {

    }

    void spawnArrow()
    {
        if (gameObject.activeSelf)
        {
            if (Random.Range(0.0f, 1.0f) < 0.2f)
            { 
                Instantiate(arrow, new Vector3(transform.position.x + Random.Range(-1.5f, 1.5f), transform.position.y, 0), Quaternion.Euler(270, 0, 0));
            }
        }
    }
}
