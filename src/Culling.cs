/*
 * Every 0.35 seconds and on each StatTracker respawn, hides all children when this object is more
 * than cullingDistance from a tracked object along x, and shows them otherwise; the tracked object
 * is Brend in the Level scene and Main_Camera elsewhere.
 */
using UnityEngine;

public class Culling : MonoBehaviour
{
    public GameObject Brend;
    public float cullingDistance;

    void Start ()
    {
        // A zero distance is treated as unset and becomes 50.
        if (cullingDistance == 0)
            cullingDistance = 50;

        if (Application.loadedLevelName == "Level")
            Brend = GameObject.Find("Brend");
        else
            Brend = GameObject.Find("Main_Camera");

        InvokeRepeating("Cull", 0, 0.35f);
    }

    void OnEnable()
    {
        StatTracker.OnRespawn += Cull;
    }

    void OnDisable()
    {
        StatTracker.OnRespawn -= Cull;
    }

    void Cull()
    {
        if (Mathf.Abs(transform.position.x - Brend.transform.position.x) > cullingDistance)
        {
            foreach (Transform child in transform)
            {
				child.gameObject.SetActive(false);
            }
        }

        else
        {
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(true);
            }
        }
    }
}
