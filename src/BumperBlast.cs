/*
 * Bounces the player: a collider tagged Player entering this trigger fires the bump animation and
 * calls Boost(4.5f) on Brend's movement.
 */
using UnityEngine;

public class BumperBlast : MonoBehaviour
{
    public JoyStickMovement brendMove;
    public Animator anim;

    // Use this for initialization
    void Start()
    {
        // Looked up by name at start, replacing any Inspector value.
        brendMove = GameObject.Find("Brend").GetComponent<JoyStickMovement>();
        anim = GetComponent<Animator>();
    }
    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            anim.SetTrigger("bump");
            brendMove.Boost(4.5f);
        }
    }
}
