/*
 * Holds the run's points, lives and death count, shows lives as heart sprites in a scroll panel
 * and points in a label, and drives death and respawn. Hazards call LoseLife and then Respawn,
 * either directly or through HurtPending's delay. Respawn moves the player, camera and fire wall
 * to spawnPoint and raises the static OnRespawn event, or shows the loss panel when no lives
 * remain. Gains also bump achievements when a user is signed in.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;

public class StatTracker : MonoBehaviour {

	public EnableRagdoll ragdoll;
	public delegate void RespawnAction();
	/// <summary>
	/// Static, so listeners subscribe without needing a StatTracker reference.
	/// </summary>
	public static event RespawnAction OnRespawn;

	public dfScrollPanel _scrollpanel;
	public dfLabel _pointLabel;
	public int _points;
	public int _pointCounter;
	public int _lives;
	public int _deathCount;

	public GameObject Brend;
	public GameObject Cameras;
	public GameObject fireWall;
	public VictorySlideIn slideIn;
	public PauseSlideIn pause;
	public Vector3 spawnPoint;
	// Use this for initialization
	void Start () {
		ragdoll = GameObject.Find ("Brend").GetComponent<EnableRagdoll> ();
		// Lives start at zero, and each GainLife call below adds a heart, giving three.
		_lives = 0;
		spawnPoint = new Vector3 (0.0f, -3.2f, 0.0f);
		GainLife ();
		GainLife ();
		GainLife ();

	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			pause.PauseToggle();
		}

	}

	//gain points, one life per ten points
	public void GainPoint (int pv) {
		_points += pv;
		_pointCounter += pv;
		// Pads the label to three digits: 7 shows "007" and 42 shows "042"; 100 and above show
		// unpadded.
		if (_points < 10) {
			_pointLabel.Text = "00" + _points.ToString ();
		} else if(_points < 100) {
			_pointLabel.Text = "0" + _points.ToString ();
		} else {
			_pointLabel.Text = _points.ToString ();
		}

		// The counter keeps its remainder. For example, a single gain of 25 grants one life and
		// leaves 15, so the next gain grants another.
		if (_pointCounter >= 10) {
			_pointCounter -= 10;
			GainLife ();
		}

		// The lifetime total in PlayerPrefs grows by one per call, whatever pv is.
		if (PlayerPrefs.HasKey ("Bladetotal")) {
			int tot = PlayerPrefs.GetInt("Bladetotal");
			tot++;
			PlayerPrefs.SetInt("Bladetotal", tot);
		} else {
			PlayerPrefs.SetInt("Bladetotal", 1);
		}

		//GPG achievements
		if (Social.localUser.authenticated) {
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_1", 1, success => {});
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_2", 1, success => {});
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_3", 1, success => {});
		}
	}

	//gain one life in form of heart
	public void GainLife() {
		dfSprite newSprite = _scrollpanel.AddControl<dfSprite> ();
		newSprite.name = "health";
		newSprite.SpriteName = "heart";
		newSprite.Size = new Vector2 (32, 32);
		_lives += 1;
	}
	//separate for life achievements
	public void GainLifeHeart() {
		dfSprite newSprite = _scrollpanel.AddControl<dfSprite> ();
		newSprite.name = "health";
		newSprite.SpriteName = "heart";
		newSprite.Size = new Vector2 (32, 32);
		_lives += 1;

		if (Social.localUser.authenticated) {
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_4", 1, success => {});
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_5", 1, success => {});
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_6", 1, success => {});
		}
	}
		
	//lose one life in form of heart
	public void LoseLife() {
		// Removes the first heart control, so at least one heart is expected in the panel.
		dfControl toRemove = _scrollpanel.Controls [0];
		_scrollpanel.RemoveControl (toRemove);
		Destroy (toRemove.gameObject);
		_lives -=1;
		_deathCount++;

		ragdoll.EnableRagDoll();

		if (Social.localUser.authenticated) {
			Social.ReportProgress ("ACHIEVEMENT_ID_7", 100.0, success => {});
			((PlayGamesPlatform)Social.Active).IncrementAchievement ("ACHIEVEMENT_ID_8", 1, success => {});
		}


	}
		
	public void Respawn () {
		if (_lives > 0) {
			// The fire wall goes 30 units behind and 4 below the spawn point; the camera sits 3
			// ahead and 6 above it, keeping its own z.
			fireWall.transform.position = new Vector3 (spawnPoint.x - 30, spawnPoint.y - 4, 0.0f);
			Brend.transform.position = spawnPoint;
			Cameras.transform.position = new Vector3 (spawnPoint.x + 3, spawnPoint.y + 6, Cameras.transform.position.z);
			Brend.GetComponent<EnableRagdoll>().DisableRagDoll();
			//reset all falls on respawn = waves
			if (OnRespawn != null) {
				OnRespawn ();
				OnRespawn ();
			}
		} else {
			// With no lives left, the player's controller is disabled and the loss panel slides in
			// instead.
			Brend.GetComponent<CharacterController>().enabled = false;
			slideIn.Lose ();
		}
	}
	
	/// <summary>
	/// The life is taken at once, and the respawn follows after i seconds.
	/// </summary>
	public void HurtPending (float i) {
		LoseLife ();
		StartCoroutine (YieldForRespawn (i));
	}
	
	public IEnumerator YieldForRespawn (float i) {
		yield return new WaitForSeconds (i);
		Respawn ();
	}
	
	public void Pause() {
		// Loads the Main_Menu scene, which leaves the level.
		Application.LoadLevel ("Main_Menu");
	}
}
