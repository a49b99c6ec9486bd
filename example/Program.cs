// The start: loads Main_Menu and runs the game from typed commands, one a line, until the input
// ends or the game quits. PlayerPrefs are kept in PlayerPrefs.txt in the working directory.
using System;
using System.Globalization;
using UnityEngine;

static class Program {
	static void Main () {
		Host.UsePrefsFile("PlayerPrefs.txt");
		Scenes.Register();
		Host.Load("Main_Menu");
		Host.Run(1 / 60f);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length > 0)
					Command(words);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine("commands: click NAME, key KEY, stick X Y, wait SECONDS, show");
			} catch (Exception e) {
				// As in the engine, a script's exception is logged and the game goes on.
				Console.WriteLine(e);
			}
		}
		PlayerPrefs.Save();
	}

	static float Number (string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Command (string[] words) {
		switch (words[0]) {
		case "click":
			GameObject target = GameObject.Find(words[1]);
			dfControl control = target == null ? null : target.GetComponent<dfControl>();
			if (control == null) {
				Console.WriteLine("no control " + words[1]);
			} else if (!control.MouseDown()) {
				Console.WriteLine(words[1] + " can't take the press");
			} else {
				control.MouseUp();
				Host.Click();
				// A second frame starts the scene that a button may have loaded.
				Host.Run(2 / 60f);
			}
			break;
		case "key":
			Host.Press(Enum.Parse<KeyCode>(words[1], true));
			Host.Run(1 / 60f);
			break;
		case "stick":
			GameObject stick = GameObject.Find("LeftJoystick");
			if (stick == null)
				Console.WriteLine("no joystick here");
			else
				stick.GetComponent<dfTouchJoystick>().Drag(new Vector2(Number(words[1]), Number(words[2])));
			break;
		case "wait":
			Host.Run(Number(words[1]));
			break;
		case "show":
			Show();
			break;
		default:
			throw new FormatException();
		}
	}

	/// <summary>
	/// Each visible control with its text or sprite and position, then each root object's position.
	/// </summary>
	static void Show () {
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (dfControl c in UnityEngine.Object.FindObjectsOfType<dfControl>()) {
			if (!c.IsShown)
				continue;
			string look = c is dfLabel label ? "\"" + label.Text.Replace(Environment.NewLine, " / ") + "\""
				: c is dfButton button ? button.BackgroundSprite : c is dfSprite sprite ? sprite.SpriteName : null;
			Console.WriteLine("  " + c.GetType().Name + " " + c.name + (look == null ? "" : " " + look) + " at " + c.Position);
		}
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()) {
			if (t.parent == null && t.GetComponent<dfControl>() == null)
				Console.WriteLine("  " + t.name + " at " + t.position);
		}
	}
}
