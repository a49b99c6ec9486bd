/*
 * Press jumps and lowers gravity to 3.55; release restores 5.3, so holding keeps the rise lighter
 * for longer.
 */
using UnityEngine;

public class Jump : MonoBehaviour {
	public JoyStickMovement move;
	public void OnMouseDown(dfControl source, dfMouseEventArgs args){
		move.Jump();
		move.gravity = 3.55f;
	}

	public void OnMouseUp(dfControl source, dfMouseEventArgs args){
		move.gravity = 5.3f;
	}
}
