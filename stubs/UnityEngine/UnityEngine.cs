// Stands in for the Unity engine, which is not on these machines: only the members that the scripts
// in src/ call, doing their work on the scene that Engine.cs runs. Not Unity's own code.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// Copies a prefab (or a scene object) into the scene at that position.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name) { tag = original.tag };
			copy.transform.position = position;
			copy.transform.localScale = original.transform.localScale;
			foreach (var c in original.components) {
				var clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			return copy;
		}

		public static void Destroy (GameObject obj) {
			Engine.objects.Remove (obj);
		}
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public readonly Transform transform = new Transform ();
		public readonly List<Component> components = new List<Component> ();

		// A prefab is held out of the scene: it gets no messages, Instantiate copies it.
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			if (!prefab)
				Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Calls the method of that name, private or not, on each behaviour.
		internal void Send (string message, params object[] args) {
			foreach (var b in components.OfType<MonoBehaviour> ().ToArray ())
				b.Send (message, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal void Send (string message, params object[] args) {
			var m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, args);
		}
	}

	// A trigger shaped as a sector of a circle: radius (times localScale.x), and an arc in degrees
	// counter-clockwise from the transform's angle; an arc of 360 makes it a circle.
	public class Collider2D : Component {
		public float radius = 0.5f, arc = 360;
	}

	public class Transform {
		public Vector3 position, localScale = new Vector3 (1, 1, 1);
		// The turn about z in degrees, 0 to 360: the only rotation the scripts make.
		public float angle;

		public void Rotate (float x, float y, float z) {
			angle = ((angle + z) % 360 + 360) % 360;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float d = (float)System.Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (d <= maxDistanceDelta)
				return target;
			float f = maxDistanceDelta / d;
			return new Vector3 (current.x + dx * f, current.y + dy * f, current.z + dz * f);
		}
	}

	// Only the identity exists: a copy starts unturned.
	public struct Quaternion {
		public static readonly Quaternion identity;
	}

	// Screen coordinates from the top left.
	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public enum KeyCode { Mouse0 }

	// Mouse button 0, the only key: down and up are true only in the frame where that happened.
	public static class Input {
		internal static bool down, up;

		public static bool GetKeyDown (KeyCode key) {
			return down;
		}

		public static bool GetKeyUp (KeyCode key) {
			return up;
		}
	}

	// A fixed frame step.
	public static class Time {
		public static readonly float deltaTime = 1f / 60;
		public static float time;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static float value { get { return (float)random.NextDouble (); } }

		public static float Range (float min, float max) {
			return min + value * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			System.Console.Error.WriteLine (message);
		}
	}

	public static class Screen {
		public static readonly int width = 600, height = 800;
	}

	public static class GUI {
		// The buttons drawn in the last pass, for the host to show.
		public static readonly List<(Rect rect, string text)> buttons = new List<(Rect, string)> ();
		internal static Vector3? click;

		// True in the pass of a click inside the rect.
		public static bool Button (Rect position, string text) {
			buttons.Add ((position, text));
			return click.HasValue && position.Contains (click.Value);
		}
	}

	public static class Application {
		// Clears the scene at the end of the frame and builds anew the scene of that name.
		public static void LoadLevel (string name) {
			Engine.load = name;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
