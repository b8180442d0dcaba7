// The host's part, which Unity plays in a real build: builds the scene "colordots" in code, as the
// editor would hold it, and plays it from typed commands, printing a plain screen after each.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class colordots {
	const float wheel = 1.5f;

	// Registers the scene under its name and loads it, as the engine does at the start.
	public static void Open () {
		Engine.Register ("colordots", Build);
		Engine.LoadLevel ("colordots");
	}

	static void Build () {
		new GameObject ("menus").AddComponent<menus> ();
		Label ("lives", "IIIII").AddComponent<lives> ();
		Label ("score", "Score: 0").AddComponent<scoreamanage> ();
		var p = new GameObject ("player").AddComponent<player> ();
		p.red_quater = Piece<red> ("red", 90);
		p.green_quater = Piece<green> ("green", 90);
		p.blue_quater = Piece<blue> ("blue", 90);
		p.yellow_quater = Piece<yellow> ("yellow", 90);
		p.red_half = Piece<redhalf> ("red", 180);
		p.blue_half = Piece<bluehalf> ("blue", 180);
		p.red_third = Piece<red3rd> ("red", 120);
		p.blue_third = Piece<blue3rd> ("blue", 120);
		p.green_third = Piece<green3rd> ("green", 120);
		// The maw in the middle of the wheel takes the dots that no piece caught.
		var maw = new GameObject ("maw") { tag = "maw" };
		maw.AddComponent<Collider2D> ().radius = wheel / 3;
		var s = new GameObject ("spawner").AddComponent<spawn_dot> ();
		s.red_dot = Dot<redcollision> ("red");
		s.blue_dot = Dot<bluecollision> ("blue");
		s.green_dot = Dot<greencollision> ("green");
		s.yellow_dot = Dot<yellowcollision> ("yellow");
	}

	static GameObject Label (string name, string text) {
		var g = new GameObject (name);
		g.AddComponent<Text> ().text = text;
		return g;
	}

	// A piece prefab: the tag of its colour, its turning script and a sector of the wheel.
	static GameObject Piece<T> (string colour, float arc) where T : MonoBehaviour, new () {
		var g = new GameObject (colour, true) { tag = colour };
		g.AddComponent<T> ();
		var c = g.AddComponent<Collider2D> ();
		c.radius = wheel;
		c.arc = arc;
		g.AddComponent<destroyon0> ();
		return g;
	}

	// A dot prefab: untagged, with a circle collider that scales with the dot.
	static GameObject Dot<T> (string colour) where T : MonoBehaviour, new () {
		var g = new GameObject (colour, true);
		g.AddComponent<dot_behave> ();
		g.AddComponent<T> ();
		g.AddComponent<Collider2D> ();
		g.AddComponent<destroyon0> ();
		return g;
	}

	static void Main () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Open ();
		Engine.Frame ();
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (w.Length == 3 && w[0] == "click")
					Engine.Click (float.Parse (w[1]), float.Parse (w[2]));
				else if (w.Length == 2 && w[0] == "hold")
					Engine.Hold (float.Parse (w[1]));
				else if (w.Length == 2 && w[0] == "wait")
					Engine.Wait (float.Parse (w[1]));
				else
					throw new FormatException ();
			} catch (FormatException) {
				Console.WriteLine ("cannot read \"" + line + "\": type click X Y, hold SECONDS or wait SECONDS");
				continue;
			}
			Show ();
		}
	}

	// A plain stand-in for rendering: the buttons, the labels, the pieces and the dots.
	static void Show () {
		Console.WriteLine ($"time {Time.time:0.00} s");
		foreach (var (r, text) in GUI.buttons)
			Console.WriteLine ($"  button \"{text}\" at {r.x},{r.y} size {r.width}x{r.height}");
		foreach (var g in Engine.objects) {
			var p = g.transform.position;
			var label = g.GetComponent<Text> ();
			if (label != null)
				Console.WriteLine ($"  {g.name}: \"{label.text}\"");
			else if (g.GetComponent<dot_behave> () != null)
				Console.WriteLine ($"  {g.name} dot at {p.x:0.00},{p.y:0.00}");
			else if (g.GetComponent<destroyon0> () != null)
				Console.WriteLine ($"  {g.tag} piece at {g.transform.angle:0} deg");
		}
	}
}
