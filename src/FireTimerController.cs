/*
 * Fires three flame traps in turn: each repeats every 3 seconds, offset by 1, 2 and 3 seconds, so
 * one trap blasts each second.
 */
using UnityEngine;

public class FireTimerController : MonoBehaviour {

	public FireTimer fire1;
	public FireTimer fire2;
	public FireTimer fire3;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating ("fireOne", 1f,3f);
		InvokeRepeating ("fireTwo", 2f, 3f);
		InvokeRepeating ("fireThree", 3f, 3f);
	}

	void fireOne(){
		if (gameObject.activeSelf) {
			fire1.blast();
		}
	}
	void fireTwo(){
		if (gameObject.activeSelf) {
			fire2.blast();
		}
	}
	void fireThree(){
		if (gameObject.activeSelf) {
			fire3.blast();
		}
	}
}
