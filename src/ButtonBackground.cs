/*
 * Toggles a backdrop object with a dfButton and saves the choice in PlayerPrefs under backdropOn
 * as 0 or 1. Start restores the saved state, and each mouse-up flips isEnabled, the stored value,
 * the button sprite and the backdrop together.
 */
using UnityEngine;

public class ButtonBackground : MonoBehaviour
{
    dfButton button;
    public GameObject backGround;
    bool isEnabled = true;

	// Use this for initialization
	void Start ()
    {
        button = GetComponent<dfButton>();

        // With no saved key, the scene's current sprite and backdrop state stay and isEnabled
        // stays true.
        if (PlayerPrefs.HasKey("backdropOn"))
        {
            int ison = PlayerPrefs.GetInt("backdropOn");
            if (ison == 0)
            {
                button.BackgroundSprite = "ButtonNo";
                backGround.SetActive(false);
                isEnabled = false;
            }
            else
            {
                button.BackgroundSprite = "ButtonYes";
                backGround.SetActive(true);
                isEnabled = true;
            }
        }
    }

    public void OnMouseUp(dfControl source, dfMouseEventArgs args)
    {
        if (isEnabled)
        {
            isEnabled = false;
            PlayerPrefs.SetInt("backdropOn", 0);
            button.BackgroundSprite = "ButtonNo";
            backGround.SetActive(false);
        }
        else
        {
            isEnabled = true;
            PlayerPrefs.SetInt("backdropOn", 1);
            button.BackgroundSprite = "ButtonYes";
            backGround.SetActive(true);
        }
    }
}
