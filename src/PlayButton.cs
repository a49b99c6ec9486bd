/*
 * Plays a thump on any left mouse press; releasing this button toggles the level-select panel.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {
	public LevelSelectSlideIn difficultyPanel;
	public AudioSource thumpAudio;

	public void Update(){
		if (Input.GetMouseButtonDown (0)) {
						thumpAudio.Play ();
				}
	}
	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		difficultyPanel.ChangeTarget();
	}
}
