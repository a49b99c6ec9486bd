using UnityEngine;

public class CamMove : MonoBehaviour {
	public GameObject _player;
	private Vector3 _camPosition;
	private float _camLag;

	// Use this for initialization
	void Start () 
	{
		_camLag = 2.5f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		_camPosition = new Vector3(_player.transform.position.x + 3, _player.transform.position.y + 6, transform.position.z);

		// The camera eases toward a point 3 right of and 6 above the player, and a higher _camLag
		// catches up faster.
		transform.position = Vector3.Lerp(transform.position, _camPosition, Time.deltaTime * _camLag);
	}
}
