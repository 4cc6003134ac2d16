// The scene sheet: what each scene held that the game's code relies on. Each scene's main object
// carries its script and two children: 0 blank, 1 `loader`. The rest are the engine's placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Sheet
{
	/// <summary>
	/// Maps each scene to the name of its main object; Press sends its messages to that object.
	/// </summary>
	public static readonly Dictionary<string, string> main = new Dictionary<string, string> ();

	static void Scene (string scene, string name, Type script, Action rest = null)
	{
		main [scene] = name;
		// The builder is stored, not run, and builds the scene afresh each time it is invoked.
		// This order keeps blank as child 0 and loader as child 1, which scene scripts reach by
		// GetChild (1). Rest runs after the script is added, so Wire can find the script.
		Engine.sheet [scene] = () => {
			var o = new GameObject (name);
			new GameObject ("blank").transform.parent = o.transform;
			var loading = new GameObject ("loader");
			loading.transform.parent = o.transform;
			loading.AddComponent<loader> ();
			o.AddComponent (script);
			if (rest != null) rest ();
		};
	}

	static GameObject Put (string name, string tag = "Untagged", float x = 0, float y = 0, float size = 0)
	{
		var o = new GameObject (name);
		o.tag = tag;
		o.transform.position = new Vector3 (x, y, 0);
		// Only a positive size adds a BoxCollider, one unit deep, and the player grabs only
		// objects that have one.
		if (size > 0) o.AddComponent<BoxCollider> ().size = new Vector3 (size, size, 1);
		return o;
	}

	static void Nuts (string tag, params float[] at)
	{
		// The at array holds x,y pairs for nut1 to nut4, so it needs eight numbers; the first pair
		// places nut1.
		for (int i = 0; i < 4; i++) Put ("nut" + (i + 1), tag, at [2 * i], at [2 * i + 1], 0.3f);
	}

	// The editor's wiring of the scene script's public fields to objects the code also finds by name.
	static void Wire (params string[] pairs)
	{
		// The scene script is the main object's first MonoBehaviour, since loader sits on a child;
		// Engine.scene must already name the scene being built.
		var s = GameObject.Find (main [Engine.scene]).components.Find (c => c is MonoBehaviour);
		foreach (var pair in pairs) {
			var p = pair.Split ('=');
			// Each pair reads field=object, and the field is looked up as a public field of the
			// script; a name the script lacks makes GetField return null, so SetValue throws.
			s.GetType ().GetField (p [0]).SetValue (s, GameObject.Find (p [1]));
		}
	}

	public static void Register ()
	{
		Scene ("splashscene", "splashobject", typeof (splashscript));
		// mainpage builds nothing and has no main entry.
		Engine.sheet ["mainpage"] = () => { };
		Scene ("selectionscene", "selectobject", typeof (selectionscript), () => {
			// The six scene buttons start disabled, so pressing one is refused until something
			// enables it.
			for (int i = 1; i <= 6; i++) Put ("scene_" + i).AddComponent<tk2dButton> ().enabled = false;
		});
		Scene ("receptionscene", "selectionobject", typeof (receptionscript), () => {
			// These items get no collider, so the player can't drag them.
			for (int i = 1; i <= 8; i++) Put ("it" + i, "waste");
			Wire ("bnail=b_nail", "bhamer=b_hammer");
		});
		Scene ("kitchenscene", "kitchenobject", typeof (kitchenscript), () => {
			Put ("screw", "t_screw", 8, -0.14f, 0.3f).AddComponent<kitchencollider> ();
			GameObject.Find ("screw").AddComponent<Drag> ();
			Nuts ("knut", -0.33f, -0.14f, 0.3f, -0.1f, -0.34f, -0.77f, 0.33f, -0.82f);
			Wire ("bmiror=b_mirror", "bnail=b_nail", "bscrew=b_screw");
		});
		Scene ("fridgescene", "fridgeobject", typeof (fridgescript), () => {
			for (int i = 1; i <= 9; i++) Put ("it" + i, "tr_item").AddComponent<Drag1> ();
			Put ("nut1", "o_btn", 9, 0.83f, 0.3f).AddComponent<Drag1> ();
			Put ("nut2", "o_btn1", 9, 0.32f, 0.3f).AddComponent<Drag1> ();
			// Each hole's pos repeats its own placement.
			Put ("hole1", "empty", 0.73f, 1.94f, 1).AddComponent<btncoliderscript> ().pos = new Vector3 (0.73f, 1.94f, 0);
			Put ("hole2", "empty1", 1.37f, 1.94f, 1).AddComponent<btncoliderscript> ().pos = new Vector3 (1.37f, 1.94f, 0);
			Put ("screw", "tscrew", 9, -0.13f, 0.3f).AddComponent<btncoliderscript> ();
			Wire ("sop=soap", "drp=drop", "bsop=b_soap", "bspnch=b_spunch", "spnch=spunch", "bsrf=b_surf", "srf=surf",
				"bbrsh=b_brush", "brsh=brush", "bshwr=b_shower", "shwr=shower", "sdrp=sdrop", "bovn=b_oven", "windo=window");
		});
		Scene ("washroomscene", "washobject", typeof (washromscript), () => {
			Put ("screw", "o_bath", 8, 0.07f, 0.3f).AddComponent<bathcollider> ();
			GameObject.Find ("screw").AddComponent<Drag4> ();
			Nuts ("bnut", 0.97f, 0.61f, 2.14f, 0.77f, 1f, -0.81f, 2.17f, -0.79f);
			Wire ("bnail=b_nail");
		});
		Scene ("bedroom", "mainObject", typeof (bedroom), () => {
			Put ("screw", "s_bed", 8, -1.6f, 0.3f).AddComponent<bedcolider> ();
			GameObject.Find ("screw").AddComponent<Drag4> ();
			Nuts ("bed_nut", -1.43f, -0.84f, -0.58f, -0.92f, -1.43f, -1.97f, -0.58f, -1.96f);
		});
		Scene ("laundaryscene", "laundaryobject", typeof (laundaryscript), () => {
			for (int i = 1; i <= 7; i++) {
				Put ("td" + i, "tdress");
				Put ("d" + i, "mdress");
				Put ("p" + i, "pins").AddComponent<Drag4> ();
			}
		});
		Scene ("dryscene", "dryobject", typeof (dressdry), () => {
			for (int i = 1; i <= 7; i++) {
				Put ("hd" + i, "ddress");
				Put ("pin" + i, "d_pins").AddComponent<Drag4> ();
			}
		});
		// poolscene holds only its main object and the two children.
		Scene ("poolscene", "poolobject", typeof (poolscript));
	}
}
