using UnityEngine;

/// <summary>
/// Has no behaviour; its constructor and Unity methods are empty.
/// </summary>
public class Elevator : MonoBehaviour {

	public Elevator() {
			
	}
		
	// Use this for initialization
	void Start () {
			
	}

	// Update is called once per frame
	void Update () {
			
	}
}
