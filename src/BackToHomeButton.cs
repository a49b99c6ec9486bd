/*
 * Plays a thump on press; on release, restores normal time scale and loads the main menu scene.
 */
using UnityEngine;

public class BackToHomeButton : MonoBehaviour {
	public AudioSource thumpAudio;
	public VictorySlideIn slideIn;
	
	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		thumpAudio.Play ();
	}

	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		Time.timeScale = 1.0f;
		Application.LoadLevel("Main_Menu");
	}
}
