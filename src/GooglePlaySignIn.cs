using UnityEngine;
using System.Collections;

public class GooglePlaySignIn : MonoBehaviour {
	dfButton signIn;
	public dfLabel loginFailed;
	// Use this for initialization
	void Start () {
		// Activate makes Social.Active the Play Games platform, which the cast in OnMouseUp relies
		// on.
		GooglePlayGames.PlayGamesPlatform.Activate();
		signIn = GetComponent<dfButton> ();

		if (Social.localUser.authenticated) {
			signIn.BackgroundSprite = "SignOut";
		} else {
			signIn.BackgroundSprite = "Red-signin_Medium_base_44dp";
		}
	}
	
	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		// A tap clears the last message and its pending hide; each new message starts its own.
		StopAllCoroutines ();
		loginFailed.IsVisible = false;

		// One button both signs in and out; the sprite shows the action the next tap will take.
		if (Social.localUser.authenticated) {

			((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut ();
			signIn.BackgroundSprite = "Red-signin_Medium_base_44dp";
			loginFailed.Text = "Logged out!";
			loginFailed.IsVisible = true;
			StartCoroutine (YieldForHide (1));
		} else {
			// Authenticate user:
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					loginFailed.Color = Color.green;
					loginFailed.Text = "Success!";
					loginFailed.IsVisible = true;
					StartCoroutine (YieldForHide (1));
					// Recorded only on success, so GooglePlaysignInReminder stays visible after a
					// failed attempt.
					PlayerPrefs.SetInt("EverSignedIn", 1);
					signIn.BackgroundSprite = "SignOut";
					Debug.Log("LOGGED IN");
				}
				else {
					loginFailed.Color = Color.red;
					Debug.Log ("LOGIN FAILED");
					loginFailed.Text = "FAILED!";
					loginFailed.IsVisible = true;
					StartCoroutine (YieldForHide (1));
				}
			});
		}
	}
	/// <summary>
	/// Hides the status label after i seconds, unless a tap stops it first.
	/// </summary>
	public IEnumerator YieldForHide(float i){
		yield return new WaitForSeconds(i);
		loginFailed.IsVisible = false;
	}
}
