/*
 * Quits the application when the button is released.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {

	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		Application.Quit ();
	}
}
