/*
 * Tapping this control toggles the options panel through the linked CloseOptions.
 */
using UnityEngine;

public class OpenOptions : MonoBehaviour {
	public CloseOptions options;
	
	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		options.ToggleOptions ();
	}
}
