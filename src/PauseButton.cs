/*
 * Plays a sound on press and toggles the pause menu on release through PauseSlideIn.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {
	public AudioSource audioHandler;
	public PauseSlideIn pause;


	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		audioHandler.Play ();
	}

	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		pause.PauseToggle ();
	}


}
