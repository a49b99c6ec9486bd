using UnityEngine;

// A culling script for the flame trails
// Some play testing told me it was better if the end of the trail was always visable when the start wasn't
public class CullingFire : MonoBehaviour
{
    public GameObject Brend;
    public float cullingDistance;

    void Start ()
    {
        if (cullingDistance == 0)
            cullingDistance = 50;

        // Always tracks Brend, whatever scene is loaded.
        Brend = GameObject.Find("Brend");
        InvokeRepeating("Cull", 0, 0.5f);                     //Repeats twice a second while enabled.
    }

    void OnEnable()
    {
        // Respawn triggers an immediate Cull between the half-second ticks.
        StatTracker.OnRespawn += Cull;
    }

    void OnDisable()
    {
        StatTracker.OnRespawn -= Cull;
    }

    /// <summary>
    /// Unlike Culling, children named TimedFire stay active at any distance. Every child is
    /// switched back on within range.
    /// </summary>
    void Cull()
    {
        if (Mathf.Abs(transform.position.x - Brend.transform.position.x) > cullingDistance)
        {
            foreach (Transform child in transform)
            {
                // Dont turn off the fire particles so the flames keep going when the player can't see them.
                if (child.gameObject.name != "TimedFire")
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
