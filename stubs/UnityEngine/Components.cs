// Stand-in for the Unity engine, not the engine itself: plain box physics, the camera, animation,
// sound, particles and renderers, with no rendering and no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Colliders are world boxes; rotation and scale are ignored.
	/// </summary>
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 Middle { get { return transform.position; } }
		internal virtual Vector3 Half { get { return Vector3.zero; } }

		internal bool Overlaps (Collider other) {
			Vector3 gap = Middle - other.Middle, reach = Half + other.Half;
			return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y && Math.Abs(gap.z) < reach.z;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 Middle { get { return transform.position + center; } }
		internal override Vector3 Half { get { return size * 0.5f; } }
	}

	public class CharacterController : Collider {
		public float height = 2;
		public float radius = 0.5f;
		public Vector3 center;
		public bool isGrounded { get; private set; }

		internal override Vector3 Middle { get { return transform.position + center; } }
		internal override Vector3 Half { get { return new Vector3(radius, Math.Max(height / 2, radius), radius); } }

		/// <summary>
		/// Moves the object; a fall stops on top of a solid box under it, which grounds the controller.
		/// </summary>
		public void Move (Vector3 motion) {
			isGrounded = false;
			Vector3 to = transform.position + motion;
			float foot = Middle.y - Half.y;
			if (motion.y <= 0) {
				foreach (BoxCollider box in Physics.Solids(-1)) {
					float top = box.Middle.y + box.Half.y;
					Vector3 gap = box.Middle - (Middle + motion);
					if (Math.Abs(gap.x) < box.Half.x + Half.x && Math.Abs(gap.z) < box.Half.z + Half.z && foot >= top - 0.01f
							&& foot + motion.y <= top && !box.transform.IsChildOf(transform)) {
						to.y = Math.Max(to.y, transform.position.y + top - foot);
						isGrounded = true;
					}
				}
			}
			transform.position = to;
		}
	}

	/// <summary>
	/// A body that is not kinematic falls under gravity and moves by its velocity; it collides with
	/// nothing.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public float mass = 1;

		public void AddForce (Vector3 force) { velocity += force * (Time.deltaTime / mass); }
		public void AddForce (float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static List<BoxCollider> Solids (int layerMask) {
			List<BoxCollider> found = new List<BoxCollider>();
			foreach (GameObject g in Engine.objects) {
				if (!Engine.Live(g) || (layerMask & (1 << g.layer)) == 0)
					continue;
				foreach (Component c in g.components) {
					if (c is BoxCollider box && box.enabled && !box.isTrigger)
						found.Add(box);
				}
			}
			return found;
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Raycast(origin, direction, out hitInfo, maxDistance, -1);
		}

		/// <summary>
		/// The nearest solid box on the ray within maxDistance, on the layers of the mask.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			direction.Normalize();
			foreach (BoxCollider box in Solids(layerMask)) {
				Vector3 low = box.Middle - box.Half, high = box.Middle + box.Half;
				float near = 0, far = maxDistance;
				float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
				float[] lo = { low.x, low.y, low.z }, hi = { high.x, high.y, high.z };
				for (int axis = 0; axis < 3 && near <= far; axis++) {
					if (Math.Abs(d[axis]) < 1e-8f) {
						if (o[axis] < lo[axis] || o[axis] > hi[axis])
							near = float.PositiveInfinity;
						continue;
					}
					float t1 = (lo[axis] - o[axis]) / d[axis], t2 = (hi[axis] - o[axis]) / d[axis];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hitInfo.distance) {
					hitInfo.distance = near;
					hitInfo.point = origin + direction * near;
				}
			}
			return hitInfo.distance <= maxDistance;
		}

		/// <summary>
		/// Moves the bodies, then sends OnTriggerEnter, Stay and Exit to the scripts of both objects
		/// of each trigger box that overlaps a controller or a collider where either has a body.
		/// </summary>
		internal static void Step (float dt) {
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject g in Engine.objects.ToArray()) {
				if (!Engine.Live(g))
					continue;
				foreach (Component c in g.components) {
					if (c is Rigidbody body && !body.isKinematic) {
						body.velocity += gravity * dt;
						g.transform.position += body.velocity * dt;
					}
					if (c is Collider collider && collider.enabled)
						colliders.Add(collider);
				}
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in colliders) {
				if (!a.isTrigger)
					continue;
				foreach (Collider b in colliders) {
					if (b.gameObject != a.gameObject && !now.Contains((b, a)) && a.Overlaps(b)
							&& (b is CharacterController || b.GetComponent<Rigidbody>() != null || a.GetComponent<Rigidbody>() != null))
						now.Add((a, b));
				}
			}
			foreach ((Collider a, Collider b) in now) {
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				Engine.Send(a.gameObject, message, b);
				Engine.Send(b.gameObject, message, a);
			}
			foreach ((Collider a, Collider b) in touching) {
				if (!now.Contains((a, b))) {
					Engine.Send(a.gameObject, "OnTriggerExit", b);
					Engine.Send(b.gameObject, "OnTriggerExit", a);
				}
			}
			touching = now;
		}
	}

	/// <summary>
	/// A plain perspective view along +z from the camera's position.
	/// </summary>
	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// <summary>
		/// The active, enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (Camera camera in FindObjectsOfType<Camera>()) {
					if (camera.tag == "MainCamera" && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		Vector3 Through (Vector3 screen) {
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			return new Vector3((screen.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (screen.y / Screen.height * 2 - 1) * tan, 1);
		}

		public Ray ScreenPointToRay (Vector3 position) { return new Ray(transform.position, Through(position)); }

		/// <summary>
		/// The point position.z units ahead of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return transform.position + Through(position) * position.z; }
	}

	/// <summary>
	/// Keeps the parameters that the scripts set; plays nothing.
	/// </summary>
	public class Animator : Behaviour {
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetFloat (string name, float value) { floats[name] = value; }
		public float GetFloat (string name) { floats.TryGetValue(name, out float value); return value; }
		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { bools.TryGetValue(name, out bool value); return value; }
		public void SetTrigger (string name) { bools[name] = true; }
	}

	/// <summary>
	/// Makes no sound; isPlaying tells that Play was called.
	/// </summary>
	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class AudioListener : Behaviour {
		public static bool pause;
	}

	public class ParticleSystem : Component {
		public Color startColor = Color.white;
		public float startLifetime = 5;

		public void Play () {}
	}

	public class Material {}

	public class Renderer : Component {
		public Material material;
	}
}
