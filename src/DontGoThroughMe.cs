/*
 * Each frame casts a ray 1.8 units down from this object; on a hit it pulls Brend's y toward the
 * hit point and sets its z to 0.
 */
using UnityEngine;

public class DontGoThroughMe : MonoBehaviour {
	public GameObject Brend;

	void Start () {
		Brend = GameObject.Find ("Brend");
	}
	
	void Update () {	
		RaycastHit hit;
		if (Physics.Raycast(transform.position, Vector3.down, out hit, 1.8f))
		{
			float distance = hit.distance;
			Debug.Log (distance);
			// At 60 fps the factor is about 1.08, which Lerp clamps to 1, so Brend lands on the
			// hit point in one frame.
			Brend.transform.position = Vector3.Lerp(Brend.transform.position, new Vector3(Brend.transform.position.x, hit.point.y, 0), Time.deltaTime * 65);
		}
	}
}
