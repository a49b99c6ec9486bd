/*
 * On release, stores this button's level number in player prefs and loads the level scene.
 */
using UnityEngine;

public class ButtonLev1 : MonoBehaviour {
	public int level;
	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		PlayerPrefs.SetInt("level", level);
		Application.LoadLevel("Level");
	}
}
