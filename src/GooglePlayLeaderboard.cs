/*
 * On release, shows the leaderboard UI if the player is signed in. Otherwise it starts sign-in and
 * records a success in EverSignedIn, without opening the board.
 */
using UnityEngine;

public class GooglePlayLeaderboard : MonoBehaviour {
	

	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		if (Social.localUser.authenticated)
		{
			Social.ShowLeaderboardUI();
		}
		else
		{
			// Authenticate user:
			Social.localUser.Authenticate((bool success) => {
				if (success) {
					PlayerPrefs.SetInt("EverSignedIn", 1);
					Debug.Log("LOGGED IN");

				}
				else {
					Debug.Log ("LOGIN FAILED");
				}
			});
		}
	}
}
