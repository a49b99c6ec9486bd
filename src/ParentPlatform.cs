using UnityEngine;

/// <summary>
/// Parents the player to this platform while in its trigger, so the player rides along.
/// </summary>
public class ParentPlatform : MonoBehaviour {

	public Transform player;

	void OnTriggerStay (Collider col) {
		Debug.Log ("YEP");
		if (col.gameObject.tag == "Player")
			player.transform.parent = transform;
	}

	void OnTriggerExit(Collider col) {
		// Only the player leaving the trigger unparents the player.
		if (col.gameObject.tag == "Player")
			player.transform.parent = null;
	}

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Brend").transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
