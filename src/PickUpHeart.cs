/*
 * Heart pickup: when an object tagged Player enters its trigger, it plays the heart sound and
 * gives a life through StatTracker. It then spawns red sparkles that last half a second and
 * destroys the Heart object.
 */
using UnityEngine;

public class PickUpHeart : MonoBehaviour {
	public StatTracker stats;
	public GameObject shinySprite;
	public AudioSource audioHandler;
	public GameObject Heart;

	public int level;

	// Use this for initialization
	void Start () {
		// Start replaces any inspector values by finding _heartAudio, _World and the
		// ShinyParticles resource by name.
		audioHandler = GameObject.Find("_heartAudio").GetComponent<AudioSource>();
		shinySprite = (GameObject)Resources.Load("ShinyParticles");
		level = PlayerPrefs.GetInt ("level");
		stats = GameObject.Find("_World").GetComponent<StatTracker>();
	}

	void OnTriggerEnter(Collider col){
		
		if (col.tag == "Player")
		{
			audioHandler.Play ();
			stats.GainLifeHeart();
			GameObject shiny = (GameObject)Instantiate(shinySprite, transform.position, Quaternion.Euler(0f,0f,0f));
			shiny.particleSystem.startColor = Color.red;
			shiny.particleSystem.startLifetime = 0.5f;
			Destroy(Heart);
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
