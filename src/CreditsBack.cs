/*
 * Stops and hides the credits roll on a mouse-up, or on every frame Escape is held down.
 */
using UnityEngine;

public class CreditsBack : MonoBehaviour
{
    public CreditsRollup creds;

    public void OnMouseUp(dfControl source, dfMouseEventArgs args)
    {
        creds.disableCredits();
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            creds.disableCredits();
        }
    }

}
