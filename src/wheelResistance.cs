/*
 * While the player is inside this trigger and its CharacterController is enabled, sets the
 * player's movement modifiers from its horizontal offset to this object.
 */
using UnityEngine;

public class wheelResistance : MonoBehaviour {

      public EnableRagdoll Ragdoll;
	public CharacterController cc;
	public GameObject Brend;
	public JoyStickMovement movement;
	public bool onWheel;
	private float xDist;
	
	// Use this for initialization
	void Start ()
      {
            // Overrides any values set in the inspector by looking up the object named "Brend".
            Brend = GameObject.Find("Brend");
            cc = Brend.GetComponent<CharacterController>();
            movement = Brend.GetComponent<JoyStickMovement>();
            Ragdoll = Brend.GetComponent<EnableRagdoll>();
	}
	
	void OnTriggerEnter (Collider col)
      {
		if (col.tag == "Player")
            {
			onWheel = true;
		}
	}

	void OnTriggerExit (Collider col)
      {
		if (col.tag == "Player")
            {
			movement.xMod = 0;
			movement.yMod = 0;
			onWheel = false;
		}
	}

	void FixedUpdate ()
      {
		if (cc.enabled)
            {
			if (onWheel)
                  {
				// An offset of 0 gives xMod 0.7 and yMod 0, while an offset of about 15.7 (a tenth
				// of it is π/2) gives xMod near 0 and yMod 0.7.
				xDist = (transform.position.x - Brend.transform.position.x) / 10;
				movement.xMod = .7f * Mathf.Abs(Mathf.Cos (xDist));
				movement.yMod = .7f * Mathf.Sin (xDist);
			}
		}
            else
            {
			// A disabled controller clears the modifiers once and leaves the wheel.
			if (onWheel)
                  {
				movement.xMod = 0;
				movement.yMod = 0;
				onWheel = false;
			}
		}
	}
}
