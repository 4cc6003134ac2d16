// The player: does Unity's part for the game's scripts. It registers the scene sheet, opens the
// splash scene, then reads commands from standard input, one a line, until the input ends.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	const string usage = "usage: wait S | press OBJ MESSAGE [N] | drag OBJ X Y [S] | key NAME | load SCENE | show [OBJ]";

	public static void Main ()
	{
		Run (Console.In);
	}

	public static void Run (TextReader input)
	{
		Sheet.Register ();
		Open ("splashscene");
		string line;
		while ((line = input.ReadLine ()) != null) {
			// Splitting drops empty entries, so repeated spaces do no harm, and a blank line gives
			// no words and is skipped.
			var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			// Each command needs its exact word count and numbers that parse; any mismatch, an
			// unknown word included, falls through to printing usage. Optional trailing numbers
			// default to a null argument for press and to 0 seconds of hold for drag.
			if (w [0] == "wait" && w.Length == 2 && float.TryParse (w [1], out var s)) Wait (s);
			else if (w [0] == "press" && (w.Length == 3 || w.Length == 4 && int.TryParse (w [3], out _))) Press (w [1], w [2], w.Length == 4 ? int.Parse (w [3]) : null);
			else if (w [0] == "drag" && (w.Length == 4 || w.Length == 5) && w.Skip (2).All (n => float.TryParse (n, out _)))
				Drag (w [1], new Vector3 (float.Parse (w [2]), float.Parse (w [3]), 0), w.Length == 5 ? float.Parse (w [4]) : 0);
			else if (w [0] == "key" && w.Length == 2 && Enum.TryParse<KeyCode> (w [1], out var key)) Key (key);
			else if (w [0] == "load" && w.Length == 2) Open (w [1]);
			else if (w [0] == "show" && w.Length == 1) Console.WriteLine ("scene " + Engine.scene + ": " + PlayerPrefs.Show ());
			else if (w [0] == "show" && w.Length == 2) Show (w [1]);
			else Console.WriteLine (usage);
		}
	}

	static void Open (string scene)
	{
		Engine.Load (scene);
		// One frame runs straight after loading, so the next command meets the scene after its
		// first frame.
		Engine.Frame ();
	}

	static void Wait (float seconds)
	{
		// Time runs at 60 frames a second, rounded: wait 0.5 runs 30 frames, and wait 0.005 (0.3
		// of a frame) runs none.
		for (int i = 0; i < Math.Round (seconds * 60); i++) Engine.Frame ();
	}

	// A tap on a tk2d button: the scene's main object gets the message.
	static void Press (string button, string message, object arg)
	{
		var b = GameObject.Find (button);
		if (b == null || !b.GetComponent<tk2dButton> ().enabled) {
			Console.WriteLine (button + " is disabled");
			return;
		}
		// The message goes to the scene's main object from Sheet.main, not to the button; a scene
		// with no entry, such as mainpage, gives a null target.
		Engine.Frame (Sheet.main.TryGetValue (Engine.scene, out var main) ? GameObject.Find (main) : null, message, arg);
	}

	static GameObject Existing (string name)
	{
		// An active object with the name wins over an inactive one; the result is null when
		// neither exists.
		return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy) ?? Engine.objects.FirstOrDefault (o => o.name == name);
	}

	// Mouse messages reach an object only while it is active and has an enabled BoxCollider.
	static bool Grabbable (GameObject o)
	{
		// Checking the engine's object list keeps a destroyed object from being grabbed.
		return Engine.objects.Contains (o) && o.activeInHierarchy && o.components.OfType<BoxCollider> ().Any (c => c.enabled);
	}

	static void Mouse (GameObject o, string message)
	{
		// If the object stops being grabbable mid-drag, frames still pass but it gets no more
		// messages.
		if (Grabbable (o)) Engine.Frame (o, message);
		else Engine.Frame ();
	}

	static void Drag (string name, Vector3 to, float hold)
	{
		var o = Existing (name);
		if (o == null || !Grabbable (o)) {
			Console.WriteLine (name + " can't be grabbed");
			return;
		}
		var from = o.transform.position;
		Input.mousePosition = from;
		Mouse (o, "OnMouseDown");
		for (int i = 1; i <= 10; i++) {
			// Ten even steps end exactly on the target: from (0,0) to (1,2), step 5 is at (0.5,1).
			Input.mousePosition = from + (to - from) * (i / 10f);
			Mouse (o, "OnMouseDrag");
		}
		// Holding repeats drag messages at the target, 60 a second.
		for (int i = 0; i < Math.Round (hold * 60); i++) Mouse (o, "OnMouseDrag");
		Mouse (o, "OnMouseUp");
	}

	static void Key (KeyCode key)
	{
		// The key counts as held for exactly one frame.
		Input.held.Add (key);
		Engine.Frame ();
		Input.held.Clear ();
	}

	static void Show (string name)
	{
		var o = Existing (name);
		if (o == null) {
			Console.WriteLine ("no " + name);
			return;
		}
		var t = o.transform;
		Console.WriteLine (string.Format ("{0}: {1}, tag {2}, at {3}, scale {4}, z {5:0.##}", name, o.activeInHierarchy ? "active" : "inactive",
			o.tag, t.position, t.localScale, t.rotation));
		foreach (var c in o.components.Where (c => !(c is Transform))) {
			// Behaviours report their enabled flag and renderers theirs; any other component
			// counts as on.
			bool on = c is Behaviour b ? b.enabled : !(c is Renderer r) || r.enabled;
			// Sprites add their alpha and sprite name; audio, particles and animators add playing
			// while they play.
			string more = c is tk2dSprite s ? string.Format (", alpha {0:0.###}, sprite {1}", s.color.a, s.spriteName)
				: c is AudioSource a && a.isPlaying || c is ParticleSystem p && p.isPlaying || c is tk2dSpriteAnimator m && m.playing ? ", playing" : "";
			Console.WriteLine ("  " + c.GetType ().Name + (on ? " on" : " off") + more);
		}
	}
}
