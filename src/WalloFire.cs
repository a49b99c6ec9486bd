/*
 * A fire wall that chases the player along x, with its speed set at start from the saved streak
 * bonus for the current level. Each frame it moves faster the farther it lags, and its y follows
 * 10 units below the camera.
 */
using UnityEngine;

public class WalloFire : MonoBehaviour {

	public GameObject player;
	public Transform cameraPos;
	public bool safeZone;
	public float fireSpeed;

	// Use this for initialization
	void Start () {
		int level = PlayerPrefs.GetInt ("level");
		int streak = 0;
				
		// The saved bonus is divided by ten and capped at 7, so speed runs from 7 to 14; a bonus
		// of 35 gives 3 and a speed of 10.
		if(PlayerPrefs.HasKey("StreakBonus" + level)){
			streak = PlayerPrefs.GetInt("StreakBonus" + level);
				streak /= 10;
			
		}else{
			PlayerPrefs.SetInt("StreakBonus" + level, 0);
			streak = 0;
		}
		if (streak > 7)
			streak = 7;
			
		fireSpeed = 7 + streak;
	}
	
	// Update is called once per frame
	void Update () {
		// Beyond 25 units it moves at full speed and beyond 10 units at two-thirds speed. Closer
		// than that it moves at 45% speed, or, when safeZone is set, it neither moves nor updates
		// y.
		if (Vector3.Distance (transform.position, player.transform.position) > 25)
			transform.position = new Vector3 (transform.position.x + fireSpeed * Time.deltaTime, cameraPos.position.y - 10f,
			                                  transform.position.z);
		else if (Vector3.Distance (transform.position, player.transform.position) > 10)
			transform.position = new Vector3 (transform.position.x + fireSpeed * 0.66f * Time.deltaTime, cameraPos.position.y - 10f,
			                                  transform.position.z);
		else if (!safeZone)
			transform.position = new Vector3 (transform.position.x + fireSpeed * 0.45f * Time.deltaTime, cameraPos.position.y - 10f,
			                                  transform.position.z);
	}
}
