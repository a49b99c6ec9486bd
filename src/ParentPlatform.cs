using UnityEngine;

/// <summary>
/// Parents the player to this platform while in its trigger, so the player rides along.
/// </summary>
public class ParentPlatform : MonoBehaviour {

	public Transform player;

	void OnTriggerStay () {
		Debug.Log ("YEP");
		player.transform.parent = transform;
	}

	void OnTriggerExit() {
		// Any object leaving the trigger unparents the player.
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
