/*
 * Every 2.33 seconds, plays the slam sound and dust. If Brend is within about 7.07 units of the
 * slam point in x and y, it overwrites his movement input to push him away.
 */
using UnityEngine;

public class Hammering : MonoBehaviour {

	public ParticleSystem dust;
	public GameObject Brend;
	public Transform slamPoint;
	JoyStickMovement movement;

	AudioSource crushAudio;

	void Start () {
		crushAudio = GetComponent<AudioSource>();
		Brend = GameObject.Find("Brend");
		InvokeRepeating ("hammerSlam", 0.5f, 2.3333333f);
		movement = Brend.GetComponent<JoyStickMovement>();
	}
		
	void hammerSlam(){
		crushAudio.Play();
		dust.Play();
		Vector3 direction = Brend.transform.position - slamPoint.transform.position;
		direction = new Vector3(direction.x, direction.y, 0);
		// 50 is the squared radius. Brend 5 units right and 4 up gives 41, under 50, so horz and
		// vert become (5,4) normalized times 3.25, about 2.54 and 2.03.
		float distSqrd = 50f - direction.sqrMagnitude;
		if (distSqrd > 0){

			direction.Normalize();
			direction *= 3.25f;
			movement.horz = direction.x;
			movement.vert = direction.y;
		}

	}
}
