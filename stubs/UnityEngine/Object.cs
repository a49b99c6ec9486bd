// Stand-in for the Unity engine, not the engine itself: scene objects, their transforms and
// components, and the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Copies the whole hierarchy with its components and their fields, then brings it to life.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Engine.Clone((GameObject)original, position, rotation);
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			Engine.doomed.Add(obj);
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject g in Engine.objects) {
				if (g.activeInHierarchy)
					Engine.Collect(g, found, false);
			}
			return found.ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T> () where T : Component {
			List<T> found = new List<T>();
			Engine.Collect(gameObject, found, false);
			return found.ToArray();
		}
		public T GetComponentInChildren<T> () where T : Component {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}
		public T[] GetComponentsInChildren<T> () where T : Component {
			List<T> found = new List<T>();
			Engine.Collect(gameObject, found, true);
			return found.ToArray();
		}
	}

	/// <summary>
	/// Positions only: a child keeps its offset from its parent, and rotation and scale move nothing.
	/// </summary>
	public class Transform : Component, IEnumerable {
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// A new parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public Transform FindChild (string name) { return children.Find(child => child.name == name); }
		public void SetAsLastSibling () {
			parentTransform.children.Remove(this);
			parentTransform.children.Add(this);
		}
		public bool IsChildOf (Transform ancestor) {
			return this == ancestor || (parentTransform != null && parentTransform.IsChildOf(ancestor));
		}
		public IEnumerator GetEnumerator () { return children.ToArray().GetEnumerator(); }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true, prefab, destroyed;
		public string tag = "Untagged";
		public int layer;

		public GameObject () : this("New Game Object") {}
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T found)
					return found;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// A script added to a live object wakes at once (Awake, OnEnable); Start comes before its
		/// first Update.
		/// </summary>
		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour script && Engine.Live(this))
				Engine.Wake(script);
			return c;
		}

		/// <summary>
		/// Scripts that go out of the scene get OnDisable and lose their coroutines; scripts that
		/// come back get Awake (the first time) and OnEnable.
		/// </summary>
		public void SetActive (bool value) {
			if (active == value)
				return;
			List<MonoBehaviour> before = Engine.LiveScripts(this);
			active = value;
			foreach (MonoBehaviour script in before) {
				if (!Engine.Live(script.gameObject))
					Engine.Sleep(script, true);
			}
			foreach (MonoBehaviour script in Engine.LiveScripts(this))
				Engine.Wake(script);
		}

		/// <summary>
		/// Finds an active scene object by name.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject g in Engine.objects) {
				if (g.name == name && g.activeInHierarchy)
					return g;
			}
			return null;
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		/// <summary>
		/// Turning a script off stops its updates and calls OnDisable; turning it on calls OnEnable.
		/// </summary>
		public bool enabled {
			get { return isEnabled; }
			set {
				isEnabled = value;
				if (this is MonoBehaviour script && Engine.Live(gameObject)) {
					if (value)
						Engine.Wake(script);
					else
						Engine.Sleep(script, false);
				}
			}
		}
	}

	/// <summary>
	/// The engine calls a script's event methods by name, private or public, with or without their
	/// parameter.
	/// </summary>
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started, isOn;

		public void StartCoroutine (IEnumerator routine) { Engine.StartRoutine(this, routine); }
		public void StopAllCoroutines () { Engine.StopRoutines(this); }

		/// <summary>
		/// Calls the method after time seconds, then every repeatRate seconds, on scaled time.
		/// </summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, next = Engine.time + time, rate = repeatRate });
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
