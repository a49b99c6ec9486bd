/*
 * Its Start is empty, so this component runs no code of its own.
 */
using UnityEngine;

public class GooglePlaySetup : MonoBehaviour {
	
	void Start() {
	}
}
