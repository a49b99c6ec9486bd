/*
 * Pause menu panel that starts 1700 units away from its designed position. PauseToggle flips
 * paused and either brings the panel in, hiding the gameplay HUD and freezing time, or moves it
 * back and restores both.
 */
using UnityEngine;

public class PauseSlideIn : MonoBehaviour {
	dfPanel panel;
	public dfPanel greyBack;
	private Vector2 onScreen;
	private Vector2 start;
	public AudioSource whooshAudio;
	public dfPanel thumbStick;
	public dfButton jumpButt;
	public dfButton pauseButt;
	public dfSprite pauseBase;
	public dfPanel healthScore;
	public bool paused;


	// Use this for initialization
	void Start () {
		panel = GetComponent<dfPanel> ();
		onScreen = panel.Position;
		// The designed position is saved as onScreen before the panel is offset, so Pause can
		// return it to that exact spot.
		start = new Vector2 (onScreen.x, onScreen.y + 1700);
		panel.Position = start;
	}
	
	public void PauseToggle(){
		if (paused) {
			paused = !paused;
			Unpause();
		} else {
			paused = !paused;
			Pause();
				}
		}
	public void Pause (){
		thumbStick.IsVisible = false;
		jumpButt.IsVisible = false;
		healthScore.IsVisible = false;
		pauseButt.IsVisible = false;
		pauseBase.IsVisible = false;
		whooshAudio.Play ();
		panel.Position = onScreen;
		greyBack.IsVisible = true;
		greyBack.Opacity = 1;
		// A timeScale of 0 freezes physics, deltaTime-based motion and WaitForSeconds coroutines,
		// such as the fire traps', until Unpause sets it back to 1.
		Time.timeScale = 0;
	}

	public void Unpause(){
		thumbStick.IsVisible = true;
		jumpButt.IsVisible = true;
		healthScore.IsVisible = true;
		pauseButt.IsVisible = true;
		pauseBase.IsVisible = true;
		whooshAudio.Play ();
		panel.Position = start;
		greyBack.Opacity = 0;
		greyBack.IsVisible = false;
		Time.timeScale = 1;
	}
}
