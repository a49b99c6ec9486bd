using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the scenes as the start registers them and acts as a player would.
/// </summary>
static class Play {
	static Play () { Scenes.Register(); }

	/// <summary>
	/// Clears what a test or an earlier run left: saved preferences, time, sound, sign-in.
	/// </summary>
	public static void Reset (int seed = 7) {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Host.quit = false;
		UnityEngine.Random.seed = seed;
		if (Social.localUser.authenticated)
			((PlayGamesPlatform)Social.Active).SignOut();
		Social.Active = null;
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static void Load (string scene) {
		Host.Load(scene);
		Wait(1 / 60f);
	}

	public static void Menu () {
		Reset();
		Load("Main_Menu");
	}

	/// <summary>
	/// Loads the Level scene at a level, with a solid floor under Brend's feet where he spawns.
	/// </summary>
	public static void Level (int level = 1, bool floor = true) {
		PlayerPrefs.SetInt("level", level);
		Host.Load("Level");
		if (floor)
			Solid(new Vector3(100, -3.7f, 0), new Vector3(300, 1, 4));
		Wait(1 / 60f);
	}

	public static GameObject Solid (Vector3 position, Vector3 size) {
		GameObject block = new GameObject("Floor");
		block.transform.position = position;
		block.AddComponent<BoxCollider>().size = size;
		return block;
	}

	/// <summary>
	/// An object added to the loaded Level as a piece would hold it: a trigger box and the script.
	/// </summary>
	public static T Piece<T> (Vector3 position, float size = 2) where T : MonoBehaviour {
		GameObject piece = new GameObject(typeof(T).Name);
		piece.transform.position = position;
		BoxCollider box = piece.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(size, size, size);
		return piece.AddComponent<T>();
	}

	public static GameObject Find (string name) { return GameObject.Find(name); }
	public static T Get<T> (string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static Vector3 At (string name) { return GameObject.Find(name).transform.position; }

	public static void Wait (float seconds) { Host.Run(seconds); }

	public static void Key (KeyCode key) {
		Host.Press(key);
		Wait(1 / 60f);
	}

	public static void Stick (float x, float y) { Get<dfTouchJoystick>("LeftJoystick").Drag(new Vector2(x, y)); }

	/// <summary>
	/// Presses and releases the control, as a tap does, and runs a frame.
	/// </summary>
	public static void Click (string name) {
		dfControl control = Get<dfControl>(name);
		Assert.True(control.MouseDown(), name + " takes no press");
		control.MouseUp();
		Host.Click();
		Wait(1 / 60f);
	}

	public static int Count (string name) {
		int n = 0;
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) {
			if (t.name == name)
				n++;
		}
		return n;
	}

	/// <summary>
	/// What the game logs while it acts.
	/// </summary>
	public static string Log (Action act) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
