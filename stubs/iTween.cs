// Stand-in for iTween: MoveTo, ScaleTo, RotateTo (z), ShakeRotation, Stop, with linear motion.
// A tween is a behaviour on the tweened object; it changes its value a little each frame
// until its time is up, then sends `oncomplete` to `oncompletetarget` (default: that object).
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { easeInBounce, easeInBack, easeInOutBack }

	string kind;
	Hashtable args;
	float time, delay, elapsed;
	bool begun;
	Vector3 from, to;

	// Keys are read without regard to case.
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	public static void ShakeRotation (GameObject target, Hashtable args) { Launch (target, "shake", args); }

	public static void Stop (GameObject target)
	{
		foreach (var t in target.components.OfType<iTween> ().ToList ()) Destroy (t);
	}

	// A new tween of the same kind replaces the old one.
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (var t in target.components.OfType<iTween> ().Where (t => t.kind == kind).ToList ()) Destroy (t);
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number (args, "time", 1);
		tween.delay = Number (args, "delay", 0);
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	bool local { get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; } }

	Vector3 value {
		get {
			if (kind == "move") return local ? transform.localPosition : transform.position;
			if (kind == "scale") return transform.localScale;
			return new Vector3 (0, 0, transform.rotation);
		}
		set {
			if (kind == "move" && local) transform.localPosition = value;
			else if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else transform.rotation = value.z;
		}
	}

	void Update ()
	{
		elapsed += Engine.frame;
		if (elapsed < delay) return;
		if (!begun) {
			begun = true;
			from = value;
			to = kind == "scale" ? (Vector3)args ["scale"] : kind == "shake" ? from
				: new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
		}
		float run = time > 0 ? (elapsed - delay) / time : 1;
		var loop = args.ContainsKey ("looptype") ? (LoopType)args ["looptype"] : LoopType.none;
		float p = loop == LoopType.none ? Math.Min (run, 1) : run % 1;
		if (loop == LoopType.pingPong && (int)run % 2 == 1) p = 1 - p;
		// Unlike iTween, whose default easing is easeOutExpo, this stub reads no easetype
		// argument.
		value = from + (to - from) * p;
		// The shake moves only z, along a sine that fades out, while iTween shakes each axis of
		// amount by random offsets.
		if (kind == "shake") transform.rotation = from.z + ((Vector3)args ["amount"]).z * (1 - p) * (float)Math.Sin (elapsed * 40);
		if (loop != LoopType.none || run < 1) return;
		Destroy (this);
		if (args.ContainsKey ("oncomplete"))
			((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage ((string)args ["oncomplete"]);
	}
}
