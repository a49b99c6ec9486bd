using UnityEngine;

public class arrowScript : MonoBehaviour {

	// Update is called once per frame
	void Update ()
    {
        // Falls 6.5 units per second whatever the frame rate, and z stays pinned at 0.
        transform.position = new Vector3(transform.position.x, transform.position.y - (6.5f * Time.deltaTime), 0);
	}
}
