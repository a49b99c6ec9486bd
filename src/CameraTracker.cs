/*
 * Eases the camera right, away from the fire object, when the fire comes too close, and eases it
 * toward the player otherwise.
 */
using UnityEngine;

public class CameraTracker : MonoBehaviour {
	public GameObject fireObj;
	public GameObject playerpos;
	
	private float realScreenWidth = 20;

	// Use this for initialization
	void Start () {
		Ray far = Camera.main.ScreenPointToRay (new Vector3(0,0,0));
		Vector3 temp = far.GetPoint (26);
		// The threshold is the horizontal gap to the point 26 units along the bottom-left corner
		// ray, plus 3.
		realScreenWidth = Mathf.Abs(transform.position.x - temp.x) + 3;
	}
	// Update is called once per frame
	void Update () {
		float tempDist = Vector3.Distance(transform.position, fireObj.transform.position);
		if(tempDist < realScreenWidth){ 
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x + (realScreenWidth+2-tempDist), transform.position.y, 0), Time.deltaTime * 2.5f);
		}
		else{
			transform.position = Vector3.Lerp(transform.position, playerpos.transform.position, Time.deltaTime * 2.5f);	
		}
	}
}
