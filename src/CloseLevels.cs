/*
 * On release, waits 1.1 seconds of game time, then hides the difficulty panel.
 */
using UnityEngine;
using System.Collections;

public class CloseLevels : MonoBehaviour {
	public dfPanel difficultyPanel;
	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		StartCoroutine(hideWindow());
	}

	private IEnumerator hideWindow(){
		yield return new WaitForSeconds (1.1f);
		difficultyPanel.IsVisible = false;
	}
}
