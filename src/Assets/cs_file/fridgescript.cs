/*
 * Runs a kitchen cleaning scene as a chain of button taps and timed iTween animations. Each tool
 * button slides its tool to a work spot and lowers the item grid. When the slide ends, iTween
 * calls a drag method that attaches Drag1 and enables the tool's collider. Work methods such as
 * soapcall and surfcall then play the effect, raise the grid and highlight the next button. The
 * oven button opens windo, where btncoliderscript handles nuts and screws and finally calls
 * windofalse. Start disables the colliders, buttons and renderers that later steps turn back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fridgescript : MonoBehaviour {
	
	/// <summary>
	/// Draggable tools and, under the b-prefixed names, the tk2dButtons that bring them in: sop
	/// with bsop, spnch with bspnch, srf with bsrf, brsh with bbrsh, shwr with bshwr.
	/// </summary>
	public GameObject sop;
	/// <summary>
	/// Drop revealed by soapwork; hidden in Start.
	/// </summary>
	public GameObject drp;
	public GameObject bsop;
	public GameObject bspnch;
	public GameObject spnch;
	public GameObject bsrf;
	public GameObject srf;
	public GameObject bbrsh;
	public GameObject brsh;
	public GameObject bshwr;
	public GameObject shwr;
	/// <summary>
	/// Drop revealed by surfwork; hidden in Start.
	/// </summary>
	public GameObject sdrp;
	public GameObject bovn;
	/// <summary>
	/// Panel for the nut and screw step. It stays inactive until oven_buton and is hidden again by
	/// windofalse.
	/// </summary>
	public GameObject windo;
	public AudioSource d_sond;
	public AudioSource clk;
	public AudioSource scr;
	public AudioSource psnd;
	public AudioSource s_drp;
	/// <summary>
	/// Particle burst played as a tool leaves after its effect.
	/// </summary>
	public ParticleSystem str;

	// Use this for initialization
	void Start () {
		// The second child stays hidden until nextbutton shows it.
		transform.GetChild (1).gameObject.SetActive (false);
		StartCoroutine ("textwork");
		StartCoroutine("items");
		GameObject.Find ("fradish").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("radish1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("apple").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("tomato").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("juice").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("fjuice").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("can").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("fcan").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("btomato").GetComponent<MeshRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 1.78f, "y", -2.01f, "delay", 2.8f));
		GameObject.Find ("star").GetComponent<Renderer> ().sortingOrder = 30;
		GameObject.Find ("star1").GetComponent<Renderer> ().sortingOrder = 14;
		GameObject.Find ("flower").GetComponent<Renderer> ().sortingOrder = 30;
		PlayerPrefs.SetInt ("load", 0);
		GameManager.Instance.trsh = 0;

		drp.GetComponent<MeshRenderer> ().enabled = false;
		sdrp.GetComponent<MeshRenderer> ().enabled = false;

		// Tool colliders stay off while the tools sit idle or slide in. The drag coroutines turn
		// each one on only after its Drag1 is attached.
		sop.GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("b_spunch").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("cr_oven").GetComponent<MeshRenderer> ().enabled = false;
		bbrsh.GetComponent<tk2dButton> ().enabled = false;
		bsrf.GetComponent<tk2dButton> ().enabled = false;
		bshwr.GetComponent<tk2dButton> ().enabled = false;
		spnch.GetComponent<BoxCollider> ().enabled = false;
		brsh.GetComponent<BoxCollider> ().enabled = false;
		// Alpha 0 hides the bubble sprites while leaving them active.
		GameObject.Find ("buble").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("fbuble").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("fbuble1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		shwr.GetComponent<BoxCollider> ().enabled = false;
		windo.SetActive (false);
		bovn.GetComponent<tk2dButton> ().enabled = false;

		// With looptype loop, it1 to it7 keep shaking without end.
		for (int i = 1; i <= 7; i++) {

			iTween.ShakeRotation (GameObject.Find ("it" + i), iTween.Hash ("amount", new Vector3 (10f, 15f, 15f), "time", 1f, "looptype", iTween.LoopType.loop));
		
		}

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("kitchenscene");
		}
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel ("selectionscene");
		}

	}

	/// <summary>
	/// Attaches Drag1 to the five fridge items 0.2 s apart, so the last one gets it about 1 s after
	/// Start.
	/// </summary>
	IEnumerator items(){
	
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("radish1").AddComponent<Drag1> ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("apple").AddComponent<Drag1> ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("tomato").AddComponent<Drag1> ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("juice").AddComponent<Drag1> ();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("can").AddComponent<Drag1> ();
		
	}

	IEnumerator nextbutton(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.2f);
		// Same unlock rule as the other scenes: unlock rises only when the played level equals it.
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("unlock")) {
			PlayerPrefs.SetInt ("unlock", PlayerPrefs.GetInt ("unlock") + 1);
		}
		Adds.ShowAdmobInterstitialAd ();
		GameManager.Instance.bLoader = true;
		transform.GetChild (1).gameObject.SetActive (true);
		
	}

	public void sop_buton(){
		clk.Play ();
		// Slides sop to the work spot (3.77, -2.02), and when the slide ends iTween calls dragsoap
		// on this object. bsop is disabled so it cannot be tapped twice, and the grid drops to y
		// -4.49.
		iTween.MoveTo (sop, iTween.Hash ("x", 3.77f, "y", -2.02f,"easetype",iTween.EaseType.easeInBounce,"oncomplete","dragsoap","OnCompleteTarget",gameObject));

	
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 4.17f, "y", -1.28f, "time", 1f,"delay",0.2f));
		GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("b_soap"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bsop.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.14f, "y", -4.49f, "time", 1f));
	}

	IEnumerator dragsoap(){
	
		// Drag1 comes 0.2 s after the slide ends and the collider 0.1 s later, so the tool cannot
		// collide before it can be dragged.
		yield return new WaitForSeconds(0.2f);
		sop.AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.1f);
		sop.GetComponent<BoxCollider> ().enabled = true;
	
	}

	/// <summary>
	/// Tilts sop 30 degrees, shows drp and tilts back. It then sends sop off to x 8 with sound and
	/// particles. About 3.6 s after the start (0.3 + 0.1 + 1 + 1.2 + 1), it raises the grid to y
	/// -2.52 and pulses b_spunch.
	/// </summary>
	IEnumerator soapwork(){

		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo (sop, iTween.Hash ("z", 30f));
		yield return new WaitForSeconds(0.1f);
		s_drp.Play ();
		drp.GetComponent<MeshRenderer> ().enabled = true;
		// After this the drop is parented to bg rather than to its previous parent.
		drp.transform.parent = GameObject.Find ("bg").transform;
		yield return new WaitForSeconds(1f);
		iTween.RotateTo (sop, iTween.Hash ("z", 0f));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo (sop, iTween.Hash ("x", 8f));
		psnd.Play ();
		str.Play ();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.07f, "y", -2.52f, "time", 1f));
		iTween.ScaleTo (GameObject.Find ("b_spunch"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "looptype", iTween.LoopType.pingPong));

	}

	public void soapcall(){
		
		// Started by name, so the coroutine can also be stopped by that name.
		StartCoroutine ("soapwork");
	}

	/// <summary>
	/// Same steps as sop_buton, applied to spnch and bspnch and ending in dragspnch.
	/// </summary>
	public void spnch_buton(){
		clk.Play ();
		
		iTween.MoveTo (spnch, iTween.Hash ("x", 3.77f, "y", -2.02f,"easetype",iTween.EaseType.easeInBounce,"oncomplete","dragspnch","OnCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 4.17f, "y", -1.28f, "time", 1f,"delay",0.2f));
		GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		iTween.ScaleTo (bspnch, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bspnch.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.14f, "y", -4.49f, "time", 1f));
		
	}

	IEnumerator dragspnch(){
		
		yield return new WaitForSeconds(0.2f);
		spnch.AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.1f);
		spnch.GetComponent<BoxCollider> ().enabled = true;
		
	}

	/// <summary>
	/// Like sop_buton, but it leaves the hand renderer unchanged and aims the hand at (4.33,
	/// -1.15).
	/// </summary>
	public void surf_buton(){
		clk.Play ();
		
		iTween.MoveTo (srf, iTween.Hash ("x", 3.77f, "y", -2.02f,"easetype",iTween.EaseType.easeInBounce,"oncomplete","dragsurf","OnCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 4.33f, "y", -1.15f, "time", 1f,"delay",0.2f));
		iTween.ScaleTo (bsrf, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bsrf.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.14f, "y", -4.49f, "time", 1f));
		
	}

	IEnumerator dragsurf(){
		
		yield return new WaitForSeconds(0.2f);
		srf.AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.1f);
		srf.GetComponent<BoxCollider> ().enabled = true;
		
	}

	/// <summary>
	/// Mirrors soapwork with srf and sdrp. Besides pulsing b_brush, it also enables that button.
	/// </summary>
	IEnumerator surfwork(){

		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo (srf, iTween.Hash ("z", 30f));
		yield return new WaitForSeconds(0.1f);
		s_drp.Play ();
		sdrp.GetComponent<MeshRenderer> ().enabled = true;
		sdrp.transform.parent = GameObject.Find ("bg").transform;
		yield return new WaitForSeconds(1f);
		iTween.RotateTo (srf, iTween.Hash ("z", 0f));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo (srf, iTween.Hash ("x", 8f));
		psnd.Play ();
		str.Play ();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.07f, "y", -2.52f, "time", 1f));
		iTween.ScaleTo (GameObject.Find ("b_brush"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("b_brush").GetComponent<tk2dButton> ().enabled = true;
	}

	public void surfcall(){
		
		StartCoroutine ("surfwork");
	}

	public void brush_buton(){
		clk.Play ();
		
		iTween.MoveTo (brsh, iTween.Hash ("x", 3.77f, "y", -2.02f,"easetype",iTween.EaseType.easeInBounce,"oncomplete","dragbrush","OnCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 4.54f, "y", -0.9f, "time", 1f,"delay",0.2f));
		iTween.ScaleTo (bbrsh, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bbrsh.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.14f, "y", -4.49f, "time", 1f));
		
	}

	IEnumerator dragbrush(){
		
		yield return new WaitForSeconds(0.2f);
		brsh.AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.1f);
		brsh.GetComponent<BoxCollider> ().enabled = true;
		
	}

	/// <summary>
	/// Unlike the other tool buttons, this one does not move the hand cue.
	/// </summary>
	public void shower_buton(){
		clk.Play ();
		
		iTween.MoveTo (shwr, iTween.Hash ("x", 3.77f, "y", -2.02f,"easetype",iTween.EaseType.easeInBounce,"oncomplete","dragshower","OnCompleteTarget",gameObject));
		iTween.ScaleTo (bshwr, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bshwr.GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", 0.14f, "y", -4.49f, "time", 1f));
		
	}

	IEnumerator dragshower(){
		
		yield return new WaitForSeconds(0.2f);
		shwr.AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.1f);
		shwr.GetComponent<BoxCollider> ().enabled = true;
		
	}

	/// <summary>
	/// Sends the hand cue off to x 8 and opens windo for the nut step. It enables o_buton and keeps
	/// b_screw off; btncoliderscript enables b_screw once both nuts are placed.
	/// </summary>
	public void oven_buton(){
		clk.Play ();
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 8f, "y", 0.34f, "time", 1f));
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		windo.SetActive (true);
		iTween.ScaleTo (bovn, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		bovn.GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("o_buton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("b_screw").GetComponent<tk2dButton> ().enabled = false;
	}

	/// <summary>
	/// Slides nut1 and nut2 out and disables o_buton, so one tap starts the nut step.
	/// </summary>
	public void g_button(){
		clk.Play ();
		iTween.MoveTo (GameObject.Find ("nut1"), iTween.Hash ("x", 2.7f, "y", 0.83f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		iTween.MoveTo (GameObject.Find ("nut2"), iTween.Hash ("x", 3.06f, "y", 0.32f, "time", 1f, "easetype", iTween.EaseType.easeInBack));
		GameObject.Find ("o_buton").GetComponent<tk2dButton> ().enabled = false;
	}

	public void screw_btn(){
		clk.Play ();
		// Sends screw to (2.97, -0.13) and calls dragscrew when it arrives. b_screw is disabled
		// and scaled back to 1.
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash ("x", 2.97f, "y", -0.13f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete","dragscrew","OnCompleteTarget",gameObject));
		GameObject.Find ("b_screw").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("b_screw"),iTween.Hash("scale",new Vector3(1f,1f,1f)));

	}

	IEnumerator dragscrew(){
		
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("screw").AddComponent<Drag1> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("screw").GetComponent<BoxCollider> ().enabled = true;

	}
	/// <summary>
	/// Final step, called by btncoliderscript after both screws are done. It closes windo, slides
	/// next in after 0.3 s, and plays the flower particles and completion sound.
	/// </summary>
	public void windofalse(){
		windo.SetActive (false);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.98f, "y", -2.4f,"time",1f,"delay",0.3f));
		GameObject.Find ("flower").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("s_complete").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Pops the text in and plays d_sond. The pulse and sound then run for about 2.2 s before the
	/// text shrinks to zero and the sound stops.
	/// </summary>
	IEnumerator textwork(){

		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInBounce));

		d_sond.Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (0.9f, 1.2f, 1f),"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f)));
		d_sond.Stop ();
	}

}
