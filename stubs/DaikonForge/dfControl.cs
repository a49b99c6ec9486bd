// Stand-in for the Daikon Forge GUI library, not the library itself: the controls that the menus and
// the HUD use, their properties, and the mouse events that join each control to its scripts. No
// rendering, layout, atlases or markup.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Imported by two scripts; the controls themselves are in the global namespace.
namespace DaikonForge {}

/// <summary>
/// A control's child controls are the controls on the child objects of its object.
/// </summary>
public class dfControl : MonoBehaviour {
	public Vector2 Position { get; set; }
	public Vector2 Size { get; set; }
	public float Height { get { return Size.y; } set { Size = new Vector2(Size.x, value); } }
	public bool IsVisible { get; set; } = true;
	public bool IsInteractive { get; set; } = true;
	public bool IsEnabled { get; set; } = true;
	public float Opacity { get; set; } = 1;
	public Color Color { get; set; } = Color.white;

	/// <summary>
	/// Visible, and inside no hidden control or inactive object.
	/// </summary>
	public bool IsShown {
		get {
			dfControl parent = transform.parent == null ? null : transform.parent.GetComponent<dfControl>();
			return IsVisible && gameObject.activeInHierarchy && (parent == null || parent.IsShown);
		}
	}

	public IList<dfControl> Controls {
		get {
			List<dfControl> controls = new List<dfControl>();
			foreach (Transform child in transform) {
				dfControl control = child.GetComponent<dfControl>();
				if (control != null)
					controls.Add(control);
			}
			return controls;
		}
	}

	public void Enable () { IsEnabled = true; }
	public void BringToFront () { transform.SetAsLastSibling(); }

	public T AddControl<T> () where T : dfControl {
		GameObject child = new GameObject(typeof(T).Name);
		child.transform.parent = transform;
		return child.AddComponent<T>();
	}

	public void RemoveControl (dfControl control) { control.transform.parent = null; }

	/// <summary>
	/// A press: OnMouseDown on every script of this object, unless the control is hidden, disabled
	/// or not interactive, when it takes no press and this returns false.
	/// </summary>
	public bool MouseDown () {
		if (!IsShown || !IsEnabled || !IsInteractive)
			return false;
		Signal("OnMouseDown");
		return true;
	}

	/// <summary>
	/// The release of a press: OnMouseUp on every script of this object.
	/// </summary>
	public void MouseUp () { Signal("OnMouseUp"); }

	void Signal (string eventName) {
		object[] args = { this, new dfMouseEventArgs() };
		foreach (MonoBehaviour script in GetComponents<MonoBehaviour>()) {
			MethodInfo handler = script.GetType().GetMethod(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (handler != null)
				handler.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}

public class dfButton : dfControl {
	public string BackgroundSprite { get; set; }
	public Color NormalBackgroundColor { get; set; } = Color.white;
	public Color FocusBackgroundColor { get; set; } = Color.white;
}

public class dfLabel : dfControl {
	public string Text { get; set; } = "";
}

public class dfSprite : dfControl {
	public string SpriteName { get; set; }
}

public class dfPanel : dfControl {}

public class dfScrollPanel : dfControl {}

/// <summary>
/// An on-screen joystick that the player (the host) drags.
/// </summary>
public class dfTouchJoystick : dfControl {
	static List<dfTouchJoystick> sticks = new List<dfTouchJoystick>();
	Vector2 value;

	public string JoystickID { get; set; }

	void OnEnable () { sticks.Add(this); }
	void OnDisable () { sticks.Remove(this); }

	/// <summary>
	/// Holds the stick at position, each axis from -1 to 1 and no longer than 1; (0, 0) lets it go.
	/// </summary>
	public void Drag (Vector2 position) {
		position = new Vector2(Mathf.Clamp(position.x, -1, 1), Mathf.Clamp(position.y, -1, 1));
		value = position.magnitude > 1 ? position / position.magnitude : position;
	}

	public static Vector2 GetJoystickPosition (string joystickID) {
		foreach (dfTouchJoystick stick in sticks) {
			if (stick.JoystickID == joystickID)
				return stick.value;
		}
		return Vector2.zero;
	}
}

public class dfMouseEventArgs {}

public class dfEventCategoryAttribute : System.Attribute {
	public dfEventCategoryAttribute (string category) {}
}

// Named only in the signatures of src/GooglePlayGames/BasicApi/dfHellrazor.cs.
public class dfTouchEventArgs {}
public class dfDragEventArgs {}
public class dfFocusEventArgs {}
public class dfKeyEventArgs {}
public class dfTweenPlayableBase {}
public class dfGestureBase {}
public class dfList<T> {}
public class dfRenderData {}
public class dfTouchInfo {}
