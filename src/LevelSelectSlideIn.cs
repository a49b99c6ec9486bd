/*
 * Slides this panel between its designed position and 1700 units below it while fading a grey
 * backdrop in or out; ChangeTarget toggles the two states, and Escape always sends the panel away.
 */
using UnityEngine;

public class LevelSelectSlideIn : MonoBehaviour {
	private dfPanel panel;
	public dfPanel greyBack;
	public AudioSource whooshAudio;

	private Vector2 onScreen;
	private Vector2 below;
	private Vector2 target;
	private float opacityTarget;
	// Use this for initialization
	void Start () {
		opacityTarget = 0f;
		panel = GetComponent<dfPanel> ();
		onScreen = panel.Position;
		below = new Vector2 (onScreen.x, onScreen.y - 1700);
		target = below;
		panel.Position = below;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){ 
			whooshAudio.Play();
			target = below; 
			opacityTarget = 0;
		}	
		if(Vector2.Distance(panel.Position, target) > 0.1f){
			// Each frame covers a fixed share of the remaining gap and stops within 0.1 units.
			panel.Position = Vector2.Lerp(panel.Position, target, 4.5f * Time.deltaTime);
		}
		if(Mathf.Abs(greyBack.Opacity - opacityTarget) > 0.03f){
			greyBack.Opacity = Mathf.Lerp(greyBack.Opacity, opacityTarget, 4.5f * Time.deltaTime);
		}
		else if(opacityTarget == 0 && greyBack.IsVisible){
			greyBack.IsVisible = false;
		}
	}

	public void ChangeTarget(){
		whooshAudio.Play();
		if(target == below){ 
			target = onScreen;
			greyBack.IsVisible = true;
			opacityTarget = 1;
		}
		else{ 
			target = below;
			opacityTarget = 0;
		}
	}
}
