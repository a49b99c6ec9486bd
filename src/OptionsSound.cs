/*
 * Sound toggle that pauses or resumes all audio through AudioListener.pause and saves the choice
 * as soundOn, with 0 for muted and 1 for on.
 */
using UnityEngine;

public class OptionsSound : MonoBehaviour {
	dfButton button;
	bool isEnabled = true;


	// Use this for initialization
	void Start () {
		button = GetComponent<dfButton>();
		// Without a saved key, sound stays on. Only a stored 0 mutes at start; otherwise the
		// button keeps its initial sprite.
		if (PlayerPrefs.HasKey ("soundOn")) {
			int isSoundToBeMute = PlayerPrefs.GetInt("soundOn");
			if (isSoundToBeMute == 0){
				button.BackgroundSprite = "ButtonNo";
				AudioListener.pause = true;
				isEnabled = false;
			}
		}
	}
	
	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		if (isEnabled) {
			isEnabled = false;
			PlayerPrefs.SetInt ("soundOn", 0);
			button.BackgroundSprite = "ButtonNo";
			AudioListener.pause = true;
		} else {
			isEnabled = true;
			PlayerPrefs.SetInt ("soundOn", 1);
			button.BackgroundSprite = "ButtonYes";
			AudioListener.pause = false;
				}
		}


}
