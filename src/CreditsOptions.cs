/*
 * A mouse-up starts the credits roll and hides the options menu.
 */
using UnityEngine;

public class CreditsOptions : MonoBehaviour
{
    public CreditsRollup creds;
    public CloseOptions close;


	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
    {
        creds.enableCredits();
        close.Close();
    }
}
