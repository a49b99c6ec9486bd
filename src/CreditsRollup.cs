/*
 * Scrolls a credits panel: Start fills six labels with fixed text and records the panel's starting
 * position. While creditsOn is set, Update adds 100 units per second to the panel's y, and
 * whenever y passes the panel's height plus 600 it snaps back to the start. enableCredits shows
 * the grey backdrop and starts the roll; disableCredits hides it, stops the roll and resets the
 * position.
 */
using UnityEngine;

public class CreditsRollup : MonoBehaviour
{
    public dfPanel greyBack;
    bool creditsOn;
    dfPanel panel;
    Vector2 startPos;

    public dfLabel danTitle;
    public dfLabel Dan;
    public dfLabel music;
    public dfLabel musicians;
    public dfLabel specialThanks;
    public dfLabel specialThankees;

    string danTitleString;
    string DanString;
    string musicString;
    string musiciansString;
    string specialThanksstring;
    string specialThankeesstring;

    /// <summary>
    /// Caps the setText and checkText recursion at 20 checks for the object's lifetime, as it is
    /// never reset.
    /// </summary>
    int overflowCount = 0;

    void Start ()
    {
        danTitleString = "Art - Code - Design";
        DanString = "Sam Harlow";
        musicString = "- Music -";
        musiciansString = "Lena Marsh" + System.Environment.NewLine + "Oskar Vale" + System.Environment.NewLine + System.Environment.NewLine + "Tomas Reed";
        specialThanksstring = "- Feedback - Testers -" + System.Environment.NewLine + "Special Thanks";
        specialThankeesstring = "Peter Harlow" + System.Environment.NewLine + "Nora Harlow" + System.Environment.NewLine + "Owen Harlow" + System.Environment.NewLine + "Felix Stroud" + System.Environment.NewLine + "Ivan Moreau" + System.Environment.NewLine + "Jonas Webb" + System.Environment.NewLine + "Victor Hale" + System.Environment.NewLine + "peter Lind" + System.Environment.NewLine + "Kurt Bellamy";

        panel = GetComponent<dfPanel>();
        // Saved before any scrolling so the wrap in Update and disableCredits can return here.
        startPos = panel.Position;
        setText();
        
    }

    /// <summary>
    /// On any mismatch this calls setText, which calls back here, so the pair loops until all
    /// labels match or 20 checks are spent.
    /// </summary>
    void checkText()
    {
        if (overflowCount < 20)
        {
            overflowCount += 1;

            if (danTitle.Text == danTitleString && Dan.Text == DanString && music.Text == musicString && musicians.Text == musiciansString &&
                specialThanks.Text == specialThanksstring && specialThankees.Text == specialThankeesstring)
            {
                Debug.Log("Credits correct.");
            }
            else
            {
                setText();
            }
        }
    }

    /// <summary>
    /// Writes only labels that differ, then always confirms through checkText.
    /// </summary>
    void setText()
    {
        if (danTitle.Text != danTitleString)
        {
            danTitle.Text = danTitleString;
        }
        if (Dan.Text != DanString)
        {
            Dan.Text = DanString;
        }
        if (music.Text != musicString)
        {
            music.Text = musicString;
        }
        if (musicians.Text != musiciansString)
        {
            musicians.Text = musiciansString;
        }
        if (specialThanks.Text != specialThanksstring)
        {
            specialThanks.Text = specialThanksstring;
        }
        if (specialThankees.Text != specialThankeesstring)
        {
            specialThankees.Text = specialThankeesstring;
        }
        checkText();
    }
	
	void Update ()
    {
        // At 60 fps deltaTime is about 0.0167, so y grows by about 1.67 per frame.
        if (creditsOn)
            panel.Position = new Vector2(panel.Position.x, panel.Position.y + 100 * Time.deltaTime);

        // Checked even while credits are off; with a height of 400 the panel resets once y exceeds
        // 1000.
        if (panel.Position.y > panel.Height + 600)
            panel.Position = startPos;
        
    }

    public void enableCredits()
    {
        greyBack.IsVisible = true;
        greyBack.Opacity = 1f;
        creditsOn = true;
    }

    public void disableCredits()
    {
        greyBack.IsVisible = false;
        greyBack.Opacity = 0f;
        creditsOn = false;
        // Resetting here lets the next enableCredits roll from the start.
        panel.Position = startPos;
    }
}
