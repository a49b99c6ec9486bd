/*
 * A collectible. On player contact it plays the shared item sound, adds one point through
 * StatTracker, spawns the ShinyParticles prefab where it stood and destroys itself; the sound,
 * prefab and tracker are looked up in Start.
 */
using UnityEngine;

public class PickupPoints : MonoBehaviour {

	public StatTracker stats;
	public GameObject shinySprite;
	public int level;
	public AudioSource pointAudio;

	// Use this for initialization
	void Start () {
		pointAudio = GameObject.Find ("_itemAudio").GetComponent<AudioSource> ();
		shinySprite = (GameObject)Resources.Load ("ShinyParticles");
		level = PlayerPrefs.GetInt ("level");
		stats = GameObject.Find ("_World").GetComponent<StatTracker> ();
	}

	void OnTriggerEnter (Collider col) {
		if(col.tag == "Player") {
			pointAudio.Play();
			stats.GainPoint(1);
			Instantiate (shinySprite, transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
			Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
