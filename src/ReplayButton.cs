/*
 * Plays a thump on press; on release, restores normal time scale and reloads the level scene.
 */
using UnityEngine;

public class ReplayButton : MonoBehaviour {
	public AudioSource thumpAudio;
	public VictorySlideIn victory;

	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		thumpAudio.Play ();
	}
	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		Time.timeScale = 1.0f;
		Application.LoadLevel("Level");
	}
}
