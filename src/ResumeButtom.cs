/*
 * Plays a thump on press and toggles the pause menu on release, the same call PauseButton makes.
 */
using UnityEngine;

public class ResumeButtom : MonoBehaviour {
	public AudioSource thumpAudio;
	public PauseSlideIn pause;




	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		thumpAudio.Play ();
	}
	
	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		pause.PauseToggle ();
	}
}
