/*
 * Shows and hides an options menu sprite, setting visibility and interactivity together. The menu
 * starts hidden, a mouse-up toggles it, and Escape or Close hides it.
 */
using UnityEngine;

public class CloseOptions : MonoBehaviour
{
    public dfSprite optionsMenu;

    // Use this for initialization
    void Start ()
    {
        optionsMenu.IsVisible = false;
        optionsMenu.IsInteractive = false;
    }

    public void OnMouseUp(dfControl source, dfMouseEventArgs args)
    {
        ToggleOptions();
    }

    public void ToggleOptions()
    {
        if (optionsMenu.IsVisible)
        {
            optionsMenu.IsVisible = false;
            optionsMenu.IsInteractive = false;
        }
        else
        {
            optionsMenu.IsVisible = true;
            optionsMenu.IsInteractive = true;
        }
    }

    /// <summary>
    /// Hides the menu whatever its state; CreditsOptions calls this when opening the credits.
    /// </summary>
    public void Close()
    {
        optionsMenu.IsVisible = false;
        optionsMenu.IsInteractive = false;
    }

    void Update ()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding Escape calls Close
        // once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Close();
        }
    }
}
