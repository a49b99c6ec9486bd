/*
 * Hides this reminder sprite if a sign-in was ever saved. Otherwise it polls every half second and
 * hides the sprite once the player is authenticated.
 */
using UnityEngine;

public class GooglePlaysignInReminder : MonoBehaviour {
	dfSprite thisSprite;
	// Use this for initialization
	void Start () {
		thisSprite = GetComponent<dfSprite>();
		if (PlayerPrefs.HasKey ("EverSignedIn")) {

			int renderSpriteNow = PlayerPrefs.GetInt("EverSignedIn");
			if (renderSpriteNow == 1){
				thisSprite.IsVisible = false;
			}
		}

		InvokeRepeating ("checkSignIn", 0, 0.5f);
	}

	void checkSignIn(){
		if (Social.localUser.authenticated) {
			thisSprite.IsVisible = false;
		}
	}
	
}
