// The start's part of the engine: the two scenes that the scripts load by name, Main_Menu and Level,
// built from the game's classes with every public field that the scripts use wired, and the blank
// placeholder prefabs that stand where level art would be.
using UnityEngine;

/// <summary>
/// Builds the game's two scenes and the blank prefabs they draw on. Register must run before any
/// scene loads: it hands Host a factory for each prefab, keeps the five backdrop prefabs in static
/// fields, and registers MainMenu and Level as scene builders under the names that Host.Load takes.
/// Each builder then creates the scene's objects and controls and wires every public field that the
/// scripts read, so a script never finds a field unset. Both builders share the backdrop fields,
/// and a null field would reach the backdrop scripts if a scene were built before Register ran.
/// </summary>
public static class Scenes {
	static GameObject wall, turret, bridge, spire, spiretwo;

	public static void Register () {
		// A foreach variable is fresh on each pass, so each lambda names its object after its own
		// piece rather than the last one.
		foreach (string piece in new[] { "StartPiece", "Flat1", "FlatPit", "StepsR", "StepsL", "SlantL", "Pillar", "Pillar3", "FireFlat",
				"ArrowPiece", "DeathWheel", "BumperPiece", "CheckPoint", "EndPiece", "SwingingBall", "Hammer" })
			Host.AddPrefab(piece, () => new GameObject(piece));
		Host.AddPrefab("ShinyParticles", () => {
			GameObject shiny = new GameObject("ShinyParticles");
			shiny.AddComponent<ParticleSystem>();
			return shiny;
		});
		// The length places bgend along x; for example, the Wall prefab gets bgend at local (10,
		// 0, 0).
		wall = BackdropPiece("Wall", 10);
		turret = BackdropPiece("Turret", 8);
		bridge = BackdropPiece("Bridge", 12);
		spire = BackdropPiece("Spire", 6);
		spiretwo = BackdropPiece("SpireTwo", 6);
		Host.AddScene("Main_Menu", MainMenu);
		Host.AddScene("Level", Level);
	}

	/// <summary>
	/// A blank backdrop piece: a mesh child with a renderer, and bgend where the next piece starts.
	/// </summary>
	static GameObject BackdropPiece (string name, float length) {
		// The name and length are captured, so each prefab's factory keeps its own values.
		return Host.AddPrefab(name, () => {
			GameObject piece = new GameObject(name);
			Child("mesh", piece).AddComponent<Renderer>();
			Child("bgend", piece).transform.localPosition = new Vector3(length, 0, 0);
			return piece;
		});
	}

	static GameObject Child (string name, GameObject parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Parenting matters: IsShown checks the parent control, so a hidden parent hides its children
	/// from show and makes MouseDown refuse them.
	/// </summary>
	static T Control<T> (string name, dfControl parent = null) where T : dfControl {
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g.AddComponent<T>();
	}

	/// <summary>
	/// The script goes on the control's own object, because dfControl.Signal looks for OnMouseDown
	/// and OnMouseUp only among that object's components.
	/// </summary>
	static T Script<T> (dfControl control) where T : MonoBehaviour { return control.gameObject.AddComponent<T>(); }

	/// <summary>
	/// Each sound gets a separate root object under its own name.
	/// </summary>
	static AudioSource Audio (string name) { return new GameObject(name).AddComponent<AudioSource>(); }

	/// <summary>
	/// The tag is what Camera.main looks for. The camera looks along +z, so z = -26 puts the plane
	/// z = 0 about 26 units ahead of it.
	/// </summary>
	static void MainCamera (GameObject parent, Vector3 position) {
		GameObject camera = parent == null ? new GameObject("Main_Camera") : Child("Main_Camera", parent);
		camera.tag = "MainCamera";
		camera.transform.localPosition = position;
		camera.AddComponent<Camera>();
	}

	/// <summary>
	/// Both builders make this overlay hidden and fully transparent, and hand it to the scripts
	/// that slide their panels in.
	/// </summary>
	static dfPanel GreyBack () {
		dfPanel grey = Control<dfPanel>("GreyBack");
		grey.IsVisible = false;
		grey.Opacity = 0;
		return grey;
	}

	static void MainMenu () {
		MainCamera(null, new Vector3(0, 0, -26));
		GameObject menuBackdrop = new GameObject("MenuBackdrop");
		bglayer2 backdrop = new GameObject("Backdrop").AddComponent<bglayer2>();
		backdrop.wall = wall; backdrop.turret = turret; backdrop.bridge = bridge; backdrop.spire = spire; backdrop.spiretwo = spiretwo;
		backdrop.mat1 = new Material(); backdrop.mat2 = new Material(); backdrop.mat3 = new Material();
		// The same MenuBackdrop object is later given to ButtonBackground.
		backdrop.bgParent = menuBackdrop.transform;
		AudioSource thump = Audio("ThumpAudio");
		dfPanel greyBack = GreyBack();

		dfPanel levelSelect = Control<dfPanel>("LevelSelect");
		LevelSelectSlideIn slideIn = Script<LevelSelectSlideIn>(levelSelect);
		slideIn.greyBack = greyBack;
		slideIn.whooshAudio = Audio("WhooshAudio");
		PlayButton play = Script<PlayButton>(Control<dfButton>("PlayButton"));
		play.difficultyPanel = slideIn;
		play.thumpAudio = thump;
		// Worked example: n = 3 gives Level3 at (300, 0), disabled, with a Lock3 button and
		// ScoreUnlock.Level = 2. n = 1 gives an enabled Level1, no lock and Level = 1.
		for (int n = 1; n <= 6; n++) {
			dfButton button = Control<dfButton>("Level" + n, levelSelect);
			button.Position = new Vector2(100 * n, 0);
			// A disabled button makes MouseDown return false, so click reports that it can't take
			// the press.
			button.IsEnabled = n == 1;
			Script<ButtonLev1>(button).level = n;
			Script<CloseLevels>(button).difficultyPanel = levelSelect;
			dfButton locked = n == 1 ? null : Control<dfButton>("Lock" + n, levelSelect);
			dfLabel score = Control<dfLabel>("Score" + n, levelSelect);
			ScoreUnlock unlock = Script<ScoreUnlock>(score);
			unlock.label = score;
			unlock.Level = n == 1 ? 1 : n - 1;
			unlock.locked = locked;
			unlock.enable = button;
		}

		dfSprite optionsMenu = Control<dfSprite>("OptionsMenu");
		CloseOptions close = Script<CloseOptions>(Control<dfButton>("OptionsClose", optionsMenu));
		close.optionsMenu = optionsMenu;
		Script<OpenOptions>(Control<dfButton>("OptionsButton")).options = close;
		dfButton sound = Control<dfButton>("SoundButton", optionsMenu);
		sound.BackgroundSprite = "ButtonYes";
		Script<OptionsSound>(sound);
		dfButton backdropButton = Control<dfButton>("BackdropButton", optionsMenu);
		backdropButton.BackgroundSprite = "ButtonYes";
		Script<ButtonBackground>(backdropButton).backGround = menuBackdrop;

		dfPanel creditsBackdrop = Control<dfPanel>("CreditsBackdrop");
		// Credits and its CreditsBack button are children of this hidden panel, so they can't be
		// clicked until the panel is made visible.
		creditsBackdrop.IsVisible = false;
		dfPanel credits = Control<dfPanel>("Credits", creditsBackdrop);
		// Height writes only Size.y, so the width stays 0.
		credits.Height = 400;
		CreditsRollup rollup = Script<CreditsRollup>(credits);
		rollup.greyBack = creditsBackdrop;
		rollup.danTitle = Control<dfLabel>("DanTitle", credits);
		rollup.Dan = Control<dfLabel>("Dan", credits);
		rollup.music = Control<dfLabel>("Music", credits);
		rollup.musicians = Control<dfLabel>("Musicians", credits);
		rollup.specialThanks = Control<dfLabel>("SpecialThanks", credits);
		rollup.specialThankees = Control<dfLabel>("SpecialThankees", credits);
		Script<CreditsBack>(Control<dfButton>("CreditsBack", credits)).creds = rollup;
		CreditsOptions creditsButton = Script<CreditsOptions>(Control<dfButton>("CreditsButton", optionsMenu));
		creditsButton.creds = rollup;
		creditsButton.close = close;

		Script<ExitGame>(Control<dfButton>("ExitButton"));
		dfButton signIn = Control<dfButton>("SignInButton");
		dfLabel status = Control<dfLabel>("SignInStatus");
		status.IsVisible = false;
		// The sign-in button carries two scripts, and a press signals every script on the object.
		Script<GooglePlaySignIn>(signIn).loginFailed = status;
		Script<GooglePlaySetup>(signIn);
		Script<GooglePlaysignInReminder>(Control<dfSprite>("SignInReminder"));
		Script<googleplaysignintest>(Control<dfButton>("SignInTest"));
		Script<GooglePlayLeaderboard>(Control<dfButton>("LeaderboardButton"));
	}

	static void Level () {
		Vector3 spawn = new Vector3(0, -3.2f, 0);
		// The trigger hitbox and the controller are not counted as solids. The limb boxes are, but
		// CharacterController.Move skips boxes under its own object, so Brend never lands on
		// itself.
		GameObject brend = new GameObject("Brend") { tag = "Player", layer = 10 };
		brend.transform.position = spawn;
		// With the default height 2 and radius 0.5, Half is (0.5, 1, 0.5), so the foot sits at
		// -3.2 + 1 - 1 = -3.2, the spawn height.
		brend.AddComponent<CharacterController>().center = new Vector3(0, 1, 0);
		BoxCollider hitbox = brend.AddComponent<BoxCollider>();
		// Being a trigger keeps it out of Physics.Solids, so neither Move nor Raycast hits it.
		hitbox.isTrigger = true;
		hitbox.center = new Vector3(1, 1, 0);
		JoyStickMovement move = brend.AddComponent<JoyStickMovement>();
		move.jumpAudio = Audio("JumpAudio");
		move.stepAudio = Audio("StepAudio");
		move.landAudio = Audio("LandAudio");
		move.launchAudio = Audio("LaunchAudio");
		brend.AddComponent<EnableRagdoll>();
		Child("BrendMeshData", brend).AddComponent<Animator>();
		foreach (string limb in new[] { "Head", "Torso", "Legs" }) {
			GameObject part = Child(limb, brend);
			part.AddComponent<Rigidbody>();
			part.AddComponent<BoxCollider>();
		}

		GameObject brendPos = new GameObject("BrendPos");
		brendPos.AddComponent<BrendTracker>().target = brend;
		brendPos.transform.position = spawn;
		GameObject camTarget = Child("CamTarget", brendPos);
		// CamTarget sits at world (3, 2.8, 0). Its world position is read on the next line, so it
		// must already be parented and placed.
		camTarget.transform.localPosition = new Vector3(3, 6, 0);
		GameObject cameras = new GameObject("Cameras");
		// The position is copied once here, and the camera then sits at local (0, 0, -26) under
		// Cameras.
		cameras.transform.position = camTarget.transform.position;
		MainCamera(cameras, new Vector3(0, 0, -26));
		GameObject wallOFire = new GameObject("WallOFire");
		// The two-argument Vector3 has z = 0, so the fire starts at (-30, -7.2, 0).
		wallOFire.transform.position = spawn - new Vector3(30, 4);
		WalloFire fire = wallOFire.AddComponent<WalloFire>();
		fire.player = brend;
		fire.cameraPos = cameras.transform;
		CameraTracker tracker = cameras.AddComponent<CameraTracker>();
		tracker.fireObj = wallOFire;
		tracker.playerpos = camTarget;

		bglayer1 backdrop = new GameObject("Backdrop").AddComponent<bglayer1>();
		backdrop.wall = wall; backdrop.turret = turret; backdrop.bridge = bridge; backdrop.spire = spire; backdrop.spiretwo = spiretwo;
		backdrop.mat1 = new Material(); backdrop.mat2 = new Material(); backdrop.mat3 = new Material();
		new GameObject("LevelGen").AddComponent<LevelGenMake>().background = backdrop;
		// No field holds these sources; they exist only as named objects.
		foreach (string name in new[] { "_fanfareAudio", "_whamAudio", "_heartAudio", "_itemAudio" })
			Audio(name);
		AudioSource thump = Audio("ThumpAudio"), whoosh = Audio("WhooshAudio");

		dfPanel healthScore = Control<dfPanel>("HealthScore");
		dfScrollPanel hearts = Control<dfScrollPanel>("Hearts", healthScore);
		dfLabel points = Control<dfLabel>("Points", healthScore);
		points.Text = "000";
		dfPanel thumbstick = Control<dfPanel>("Thumbstick");
		// This ID matches both the object name that the stick command finds and the ID passed to
		// GetJoystickPosition. The stick enters the lookup list when it is enabled.
		Control<dfTouchJoystick>("LeftJoystick", thumbstick).JoystickID = "LeftJoystick";
		dfButton jumpButton = Control<dfButton>("JumpButton");
		Script<Jump>(jumpButton).move = move;
		dfSprite jumpBase = Control<dfSprite>("JumpBase");
		dfButton pauseButton = Control<dfButton>("PauseButton");
		dfSprite pauseBase = Control<dfSprite>("PauseBase");
		// The Level scene has one overlay, and the pause and victory panels share it.
		dfPanel greyBack = GreyBack();

		dfPanel pausePanel = Control<dfPanel>("PausePanel");
		PauseSlideIn pause = Script<PauseSlideIn>(pausePanel);
		pause.greyBack = greyBack;
		pause.whooshAudio = whoosh;
		pause.thumbStick = thumbstick;
		pause.jumpButt = jumpButton;
		pause.pauseButt = pauseButton;
		pause.pauseBase = pauseBase;
		pause.healthScore = healthScore;
		PauseButton pauseScript = Script<PauseButton>(pauseButton);
		pauseScript.pause = pause;
		pauseScript.audioHandler = thump;
		ResumeButtom resume = Script<ResumeButtom>(Control<dfButton>("ResumeButton", pausePanel));
		resume.pause = pause;
		resume.thumpAudio = thump;
		Script<BackToHomeButton>(Control<dfButton>("PauseHome", pausePanel)).thumpAudio = thump;

		dfPanel victoryPanel = Control<dfPanel>("VictoryPanel");
		VictorySlideIn victory = Script<VictorySlideIn>(victoryPanel);
		victory.greyBack = greyBack;
		victory.thumbStick = thumbstick;
		victory.jumpButt = jumpBase;
		victory.jumpButton = jumpButton;
		victory.pauseButton = pauseButton;
		victory.healthScore = healthScore;
		victory.walloFire = fire;
		victory.whooshAudio = whoosh;
		victory.thumpAudio = thump;
		victory.heartAudio = Audio("HeartCountAudio");
		victory.swordAudio = Audio("SwordCountAudio");
		victory.slamAudio = Audio("SlamAudio");
		victory.whackAudio = Audio("WhackAudio");
		victory.heartPanel = Control<dfScrollPanel>("HeartPanel", victoryPanel);
		victory.swordPanel = Control<dfScrollPanel>("SwordPanel", victoryPanel);
		victory.noDeaths = Control<dfScrollPanel>("NoDeaths", victoryPanel);
		victory.streakPanel = Control<dfScrollPanel>("StreakPanel", victoryPanel);
		victory.heartScore = Control<dfLabel>("HeartScore", victoryPanel);
		victory.swordScore = Control<dfLabel>("SwordScore", victoryPanel);
		victory.deathScore = Control<dfLabel>("DeathScore", victoryPanel);
		victory.streakScore = Control<dfLabel>("StreakScore", victoryPanel);
		victory.finalScore = Control<dfLabel>("FinalScore", victoryPanel);
		victory.unlockIn = Control<dfLabel>("UnlockIn", victoryPanel);
		victory.highScore = Control<dfLabel>("HighScore", victoryPanel);
		victory.deathPanel = Control<dfPanel>("DeathPanel", victoryPanel);
		// Hidden and not interactive, the unlock panel keeps its NextLevel child from taking a
		// press until the panel is shown.
		victory.deathPanel.IsVisible = false;
		victory.levelUnlocked = Control<dfPanel>("LevelUnlocked", victoryPanel);
		victory.levelUnlocked.IsVisible = false;
		victory.levelUnlocked.IsInteractive = false;
		Script<NextLevelButton>(Control<dfButton>("NextLevel", victory.levelUnlocked)).audioHandler = thump;
		Script<ReplayButton>(Control<dfButton>("Replay", victoryPanel)).thumpAudio = thump;
		Script<BackToHomeButton>(Control<dfButton>("Home", victoryPanel)).thumpAudio = thump;
		Script<GooglePlaySpecificLeaderboard>(Control<dfButton>("LevelLeaderboard", victoryPanel));

		StatTracker stats = new GameObject("_World").AddComponent<StatTracker>();
		stats._scrollpanel = hearts;
		stats._pointLabel = points;
		stats.Brend = brend;
		stats.Cameras = cameras;
		stats.fireWall = wallOFire;
		stats.slideIn = victory;
		stats.pause = pause;
		// The tracker and the victory panel point at each other, so both links must be set here.
		victory.stats = stats;
	}
}
