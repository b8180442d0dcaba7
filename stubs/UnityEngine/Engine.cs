// Stands in for the part of the Unity engine that the host drives: the scene, its frames, the mouse
// and the 2D trigger contacts. Not Unity's own code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)> ();
		static Vector3 mouse;
		internal static string load;

		public static void Register (string name, Action build) {
			scenes[name] = build;
		}

		// Clears the scene and builds the one registered under that name; static fields keep their values.
		public static void LoadLevel (string name) {
			load = null;
			objects.Clear ();
			GUI.buttons.Clear ();
			scenes[name] ();
		}

		// Presses and releases mouse button 0 at that screen point, in one frame.
		public static void Click (float x, float y) {
			mouse = new Vector3 (x, y, 0);
			Frame (true, true);
		}

		// Presses mouse button 0, runs the frames of that time, and releases it in one more frame.
		public static void Hold (float seconds) {
			Frame (true, false);
			Wait (seconds - Time.deltaTime);
			Frame (false, true);
		}

		public static void Wait (float seconds) {
			for (int n = (int)Math.Round (seconds / Time.deltaTime); n > 0; n--)
				Frame ();
		}

		// One frame: Start for new behaviours, Update, trigger contacts, OnGUI, then a level load.
		public static void Frame (bool press = false, bool release = false) {
			Input.down = press;
			Input.up = release;
			foreach (var b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				b.Send ("Start");
			}
			foreach (var b in Behaviours ())
				if (objects.Contains (b.gameObject))
					b.Send ("Update");
			Touch ();
			GUI.click = release ? mouse : null;
			OnGUI ();
			// A click's pass is followed by a repaint, which shows what the click left.
			if (release) {
				GUI.click = null;
				OnGUI ();
			}
			Time.time += Time.deltaTime;
			if (load != null)
				LoadLevel (load);
		}

		static MonoBehaviour[] Behaviours () {
			return objects.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		static void OnGUI () {
			GUI.buttons.Clear ();
			foreach (var g in objects.ToArray ())
				g.Send ("OnGUI");
		}

		// Sends OnTriggerEnter2D to both objects of each pair of colliders that began to overlap.
		static void Touch () {
			var all = objects.SelectMany (g => g.components.OfType<Collider2D> ()).ToArray ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if (Overlap (all[i], all[j]) || Overlap (all[j], all[i]))
						now.Add ((all[i], all[j]));
			foreach (var (a, b) in now.Except (contacts).ToArray ()) {
				a.gameObject.Send ("OnTriggerEnter2D", b);
				b.gameObject.Send ("OnTriggerEnter2D", a);
			}
			contacts = now;
		}

		// Whether the circle a reaches the sector b.
		static bool Overlap (Collider2D a, Collider2D b) {
			if (a.arc < 360)
				return false;
			Transform p = a.transform, q = b.transform;
			float x = p.position.x - q.position.x, y = p.position.y - q.position.y;
			double reach = a.radius * p.localScale.x, r = b.radius * q.localScale.x;
			double from = Math.Atan2 (y, x) * 180 / Math.PI - q.angle;
			if ((from % 360 + 360) % 360 <= b.arc)
				return Math.Sqrt (x * x + y * y) - r <= reach;
			// Outside the arc the nearest point is on one of the two straight edges.
			return Math.Min (Edge (x, y, q.angle, r), Edge (x, y, q.angle + b.arc, r)) <= reach;
		}

		static double Edge (double x, double y, double angle, double r) {
			double ux = Math.Cos (angle * Math.PI / 180), uy = Math.Sin (angle * Math.PI / 180);
			double t = Math.Clamp (x * ux + y * uy, 0, r);
			return Math.Sqrt ((x - t * ux) * (x - t * ux) + (y - t * uy) * (y - t * uy));
		}
	}
}
