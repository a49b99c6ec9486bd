// Stand-in for the Unity engine, not the engine itself: time, the application, saved preferences,
// input, the screen, resources and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		/// <summary>
		/// The frame's length times timeScale, so a timeScale of 0 freezes movement, waits and
		/// invokes.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application {
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name) { Engine.nextLevel = name; }

		public static void Quit () {
			PlayerPrefs.Save();
			Host.quit = true;
		}
	}

	/// <summary>
	/// Kept in memory; written to the host's file, where it named one, on Save and Quit.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static int GetInt (string key) {
			values.TryGetValue(key, out int value);
			return value;
		}
		public static void SetInt (string key, int value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static void DeleteAll () { values.Clear(); }

		public static void Save () {
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		internal static void Open (string path) {
			file = path;
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path)) {
				int split = line.LastIndexOf('=');
				if (split > 0 && int.TryParse(line.Substring(split + 1), out int value))
					values[line.Substring(0, split)] = value;
			}
		}
	}

	public enum KeyCode { Space, Escape, LeftShift, U, Y }

	public struct Touch {
		public Vector2 position;
	}

	/// <summary>
	/// Keys and the mouse button are down for the one frame that the host gives them.
	/// </summary>
	public static class Input {
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		static bool mouse;
		internal static bool nextMouse;
		internal static List<Touch> touches = new List<Touch>();

		internal static void NextFrame () {
			keys = nextKeys;
			nextKeys = new HashSet<KeyCode>();
			mouse = nextMouse;
			nextMouse = false;
		}

		public static bool GetKeyDown (KeyCode key) { return keys.Contains(key); }
		public static bool GetKey (KeyCode key) { return keys.Contains(key); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouse; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Resources {
		/// <summary>
		/// The prefab that the host registered under that name, or null.
		/// </summary>
		public static Object Load (string path) {
			Engine.prefabs.TryGetValue(path, out GameObject prefab);
			return prefab;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) {}
	}
}
