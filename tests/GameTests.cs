// One test a job of ../shared/JOBS.md, then the rules they rest on, through the scene as the start builds it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Tests that drive the colordots scene as the host does, through Engine clicks, holds, waits and
/// single frames, then read the outcome from the scene's objects, the GUI buttons of the last pass
/// and the scripts' static fields. The constructor sets the static menu state, loads the scene and
/// runs one frame, so each test begins at the difficulty menu with Start already run. Helpers find
/// components, dots, pieces and labels in Engine.objects, while Play and Launch put the game into
/// play and add dots by hand.
/// </summary>
public class GameTests {
	readonly spawn_dot spawner;

	// The scene as the start loads it, with the static state of a fresh start, after its first frame.
	public GameTests () {
		// LoadLevel keeps static fields, so without this a value left by an earlier test would
		// carry over into the new scene.
		menus.menu = 1;
		colordots.Open ();
		Engine.Frame ();
		// The spawner's prefabs stay usable after its object is destroyed, because prefabs are
		// held out of the scene and Launch copies them.
		spawner = Find<spawn_dot> ();
	}

	static T Find<T> () where T : Component {
		return Engine.objects.Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}

	static GameObject[] Dots () {
		return Engine.objects.Where (g => g.GetComponent<dot_behave> () != null).ToArray ();
	}

	// The pieces by angle: colour and whole degrees.
	static string Wheel () {
		// Pieces are the objects with destroyon0 but no dot_behave; rounding and then taking 360
		// modulo maps an angle such as 359.7 to 0.
		var pieces = Engine.objects.Where (g => g.GetComponent<destroyon0> () != null && g.GetComponent<dot_behave> () == null)
			.Select (g => (g.tag, angle: Math.Round (g.transform.angle) % 360));
		return string.Join (",", pieces.OrderBy (p => p.angle).Select (p => p.tag + " " + p.angle));
	}

	static string[] Buttons () {
		return GUI.buttons.Select (b => b.text).ToArray ();
	}

	static string Label<T> () where T : Component {
		return Find<T> ().GetComponent<Text> ().text;
	}

	// Clicks the difficulty's button; the wheel is built in the next frame and set in place in the one after.
	static void Play (int diff) {
		// Diff 0, 1 and 2 click at y 225, 425 and 625, each time at x 300.
		Engine.Click (300, 225 + 200 * diff);
		Engine.Frame ();
		Engine.Frame ();
	}

	// x ±4.5 or y ±6, where the spawner puts a new dot.
	static void AssertOnAnEdge (GameObject dot) {
		var p = dot.transform.position;
		Assert.True (Math.Abs (p.x) == 4.5f || Math.Abs (p.y) == 6f, $"{p.x},{p.y}");
	}

	static GameObject Launch (GameObject dot, float x, float y) {
		return Object.Instantiate (dot, new Vector3 (x, y, 0), Quaternion.identity);
	}

	[Theory]
	[InlineData (0, "red 0,blue 180")]
	[InlineData (1, "red 0,blue 120,green 240")]
	[InlineData (2, "red 0,green 90,blue 180,yellow 270")]
	public void ChoosingADifficultyBuildsItsWheel (int diff, string wheel) {
		// A click on no button changes nothing.
		Engine.Click (10, 10);
		Assert.Equal (new[] { "Easy, 2 colors", "Medium, 3 colors", "Hard, 4 colors" }, Buttons ());
		Assert.Equal (1, menus.menu);
		Assert.Equal ("", Wheel ());
		Play (diff);
		Assert.Equal ((diff, 0), (menus.diff, menus.menu));
		Assert.Empty (Buttons ());
		Assert.Equal (wheel, Wheel ());
	}

	[Fact]
	public void HoldingTheButtonTurnsTheWheelClockwise () {
		Play (2);
		Engine.Hold (1);
		Assert.Equal ("red 60,green 150,blue 240,yellow 330", Wheel ());
		Engine.Wait (1);
		Assert.Equal ("red 60,green 150,blue 240,yellow 330", Wheel ());
	}

	[Fact]
	public void DotsSpawnOnAnEdgeOnlyInPlay () {
		Engine.Wait (5);
		Assert.Empty (Dots ());
		Engine.Click (300, 225);
		// At most 600 frames, ten seconds, are spent waiting for the first dot.
		for (int i = 0; i < 600 && Dots ().Length == 0; i++)
			Engine.Frame ();
		AssertOnAnEdge (Dots ()[0]);
	}

	[Theory]
	[InlineData (0, "blue,red")]
	[InlineData (1, "blue,green,red")]
	[InlineData (2, "blue,green,red,yellow")]
	public void TheSpawnerKeepsToTheEdgesTheColoursOfItsDifficultyAndA0_7sCooldown (int diff, string colours) {
		Engine.Click (300, 225 + 200 * diff);
		var seen = new SortedSet<string> ();
		// Starting 42 frames back lets the first dot pass the check; 42 frames is 0.7 s at 60
		// frames a second, and the loop runs 90 s.
		int last = -42;
		for (int frame = 0; frame < 90 * 60; frame++) {
			Engine.Frame ();
			foreach (var dot in Dots ()) {
				AssertOnAnEdge (dot);
				Assert.True (frame - last >= 42, $"dots {frame - last} frames apart");
				last = frame;
				seen.Add (dot.name);
				// Each dot is removed in the frame it is seen, so it never reaches the wheel and
				// any later dot is a new spawn.
				Object.Destroy (dot);
			}
		}
		Assert.Equal (colours, string.Join (",", seen));
	}

	[Fact]
	public void ADotTakesASizeAndFliesStraightToTheCentre () {
		Play (0);
		var dot = Launch (spawner.red_dot, 3, 4);
		Engine.Wait (1);
		Assert.InRange (dot.GetComponent<dot_behave> ().scale, 0.1f, 0.25f);
		// From (3, 4), five units out, to (2.1, 2.8) is 1.5 units straight toward the origin in
		// the 60 frames of one second.
		Assert.Equal (2.1, dot.transform.position.x, 0.01);
		Assert.Equal (2.8, dot.transform.position.y, 0.01);
	}

	[Fact]
	public void ADotThatMeetsItsColourScores () {
		Object.Destroy (spawner.gameObject);
		Play (0);
		// At (0, 3) the bearing from the centre is 90 degrees, inside the red half's arc of 0 to
		// 180, so the dot meets the red piece first.
		var dot = Launch (spawner.red_dot, 0, 3);
		Engine.Wait (2);
		Assert.DoesNotContain (dot, Engine.objects);
		Assert.Equal ((1, 5), (scoreamanage.score, lives.zycia));
		Assert.Equal ("Score: 1", Label<scoreamanage> ());
	}

	[Fact]
	public void ADotPassesAPieceOfAnotherColourAndCostsALifeAtTheMaw () {
		Object.Destroy (spawner.gameObject);
		Play (0);
		var dot = Launch (spawner.blue_dot, 0, 3);
		Engine.Wait (2);
		Assert.DoesNotContain (dot, Engine.objects);
		Assert.Equal ((0, 4), (scoreamanage.score, lives.zycia));
		Assert.Equal ("IIII", Label<lives> ());
	}

	[Fact]
	public void TheLivesLabelShowsEachCount () {
		Object.Destroy (spawner.gameObject);
		Play (0);
		foreach (var (count, label) in new[] { (5, "IIIII"), (4, "IIII"), (3, "III"), (2, "II"), (1, "I") }) {
			lives.zycia = count;
			Engine.Frame ();
			Assert.Equal (label, Label<lives> ());
		}
	}

	[Theory]
	[InlineData (4.5f, 0)]
	// Two dots that reach the maw in one frame take the last life and one more.
	[InlineData (3f, -1)]
	public void AtZeroLivesTheWheelAndDotsGoAndOnlyPlayAgainShows (float x, int left) {
		Object.Destroy (spawner.gameObject);
		Play (1);
		lives.zycia = 1;
		// Bearings of 90 and 0 degrees lie outside the blue sector of 120 to 240, so neither dot
		// is caught; at x 3 both start three units out, and at x 4.5 the second arrives later.
		var dots = new[] { Launch (spawner.blue_dot, 0, 3), Launch (spawner.blue_dot, x, 0) };
		// The scale is set only after this frame, so it replaces any value a dot took when it
		// started.
		Engine.Frame ();
		foreach (var dot in dots)
			dot.GetComponent<dot_behave> ().scale = 0.2f;
		Engine.Wait (2);
		Assert.Equal ((left, 1), (lives.zycia, menus.menu));
		Assert.Equal (" ", Label<lives> ());
		Assert.Equal ("", Wheel ());
		Assert.Empty (Dots ());
		Assert.Equal (new[] { "Play again!" }, Buttons ());
	}

	[Fact]
	public void PlayAgainBuildsTheSceneAnew () {
		Object.Destroy (spawner.gameObject);
		Play (0);
		// Zero lives ends play in the next frame; the reload from the click at y 475 runs at the
		// end of that click's frame.
		lives.zycia = 0;
		scoreamanage.score = 3;
		Engine.Frame ();
		Engine.Click (300, 475);
		Engine.Frame ();
		Assert.Equal ((5, 0, 1), (lives.zycia, scoreamanage.score, menus.menu));
		Assert.Equal (new[] { "Easy, 2 colors", "Medium, 3 colors", "Hard, 4 colors" }, Buttons ());
		Play (0);
		Assert.Equal ("red 0,blue 180", Wheel ());
	}
}
