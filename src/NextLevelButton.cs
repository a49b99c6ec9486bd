/*
 * Plays a click on press. On release, adds one to the saved level and loads the Level scene; a
 * missing key starts from 0, giving 1.
 */
using UnityEngine;

public class NextLevelButton : MonoBehaviour {
	public AudioSource audioHandler;
	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		audioHandler.Play ();
	}

	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		int level = PlayerPrefs.GetInt ("level");
		level += 1;
		PlayerPrefs.SetInt ("level", level);
		Application.LoadLevel ("Level");
	}
}
