/*
 * Acts as a checkpoint trigger: a player entering records the spawn point, marks the fire wall's
 * safe zone, plays the fanfare once and raises the banner; leaving clears the safe zone.
 */
using UnityEngine;

public class setSpawn : MonoBehaviour {
	public StatTracker stats;
	public WalloFire fireWall;
	public Transform spawnSpot;
	public GameObject Banner;
    public AudioSource audioHandler;
	
    private bool playedSound = false;
	private bool FlagUp = false;
	private Vector3 targetPos;

	// Use this for initialization
	void Start () {
        // These lookups by object name replace any inspector values, so the named objects must
        // exist.
        audioHandler = GameObject.Find("_fanfareAudio").GetComponent<AudioSource>();
		stats = GameObject.Find ("_World").GetComponent<StatTracker> ();
		fireWall = GameObject.Find("WallOFire").GetComponent<WalloFire>();
		targetPos = new Vector3 (Banner.transform.position.x, Banner.transform.position.y + 5.9f, 1.76f);
	}

	void OnTriggerEnter(Collider col){
		if(col.tag == "Player"){
		    if(!playedSound){
				audioHandler.Play ();
			}
			fireWall.safeZone = true;
			stats.spawnPoint = spawnSpot.position;
			FlagUp = true;
			playedSound = true;
		}
	}

	void OnTriggerExit(Collider col){
		if(col.tag == "Player"){
		fireWall.safeZone = false;
	   }
	}

	void Update(){
		if (FlagUp) {
			Banner.transform.position = Vector3.Lerp (Banner.transform.position, targetPos, Time.deltaTime * 2);
			// Lerp slows near the target, so rising stops within 0.05 units.
			if(Vector3.Distance(Banner.transform.position, targetPos) < 0.05f){
				FlagUp = false;
			}
		}
	}
}
