/*
 * Picks one of six leaderboard IDs from the saved level at Start. When tapped, it opens that board
 * if the player is signed in, or starts sign-in otherwise.
 */
using UnityEngine;
using GooglePlayGames;

public class GooglePlaySpecificLeaderboard : MonoBehaviour {
	
	int level;
	
	private string leaderboard1 = "LEADERBOARD_ID_1";
	private string leaderboard2 = "LEADERBOARD_ID_2";
	private string leaderboard3 = "LEADERBOARD_ID_3";
	private string leaderboard4 = "LEADERBOARD_ID_4";
	private string leaderboard5 = "LEADERBOARD_ID_5";
	private string leaderboard6 = "LEADERBOARD_ID_6";
	string activeleaderboard;
	void Start () {
		level = PlayerPrefs.GetInt ("level");
		// Levels 1 to 6 map to their own board. A missing key (GetInt returns 0) or any other
		// value falls back to the first board.
		switch (level) {
		case 1:
			activeleaderboard = leaderboard1;
			break;
		case 2:
			activeleaderboard = leaderboard2;
			break;
		case 3:
			activeleaderboard = leaderboard3;
			break;
		case 4:
			activeleaderboard = leaderboard4;
			break;
		case 5:
			activeleaderboard = leaderboard5;
			break;
		case 6:
			activeleaderboard = leaderboard6;
			break;
		default:
			activeleaderboard = leaderboard1;
			break;
		}

			}
	
	
	
	
	public void OnMouseUp(dfControl source, dfMouseEventArgs args)
	{
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(activeleaderboard);
		}
		else
		{
			// Activation makes Play Games the Social.Active platform, which the cast in the
			// signed-in branch relies on. A successful sign-in here does not open the board, so
			// the player must tap again.
			GooglePlayGames.PlayGamesPlatform.Activate();
			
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
