/*
 * Runs a bedroom makeover scene as a chain of timed tasks: choosing a bed sheet, painting with a
 * roller, vacuuming, repairing a cracked window with a mirror, nuts and a screw, washing the
 * window, running a shower and playing a clip on a screen. Each handler slides tools in or out
 * with iTween and gates the next step by disabling the finished tk2dButton, scaling it back to 1,
 * and enabling and pulsing the next one. Tools become draggable only after they arrive, when Drag2
 * is added in a delayed callback or coroutine. Update polls the shared
 * GameManager.Instance.p_shower flag and the "load" PlayerPrefs key. nextbutton updates the
 * "unlock" key before it shows the loader child.
 */
using UnityEngine;
using System.Collections;

public class bedroom : MonoBehaviour {

	/// <summary>
	/// Scene references for the repair steps: windo is shown from crack_btn until the end of
	/// screwwork; bnut, bscre and bmiror are the nut, screw and mirror buttons, enabled one after
	/// another; dor is deactivated once the door opens.
	/// </summary>
	public GameObject windo, bnut, bscre, bmiror, dor;
	/// <summary>
	/// d_sond plays under the text pop-up in textwork, clk is the click for the repair buttons,
	/// psnd plays with the str burst, s_scr runs while each nut turns, and dclk plays when the door
	/// step starts.
	/// </summary>
	public AudioSource d_sond, clk, psnd, s_scr, dclk;
	/// <summary>
	/// Particle burst played together with psnd when the mirror and nut steps complete.
	/// </summary>
	public ParticleSystem str;

	void Start () {
		// Clears the flag Update watches, so a value of 1 stored earlier does not send the player
		// straight back to selectionscene.
		PlayerPrefs.SetInt ("load", 0);
		// Child index 1 stays hidden until nextbutton activates it, so the child order under this
		// object must keep it at index 1.
		this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
		// Pulsing hand hint; doorwork later stops it by scaling to 1 and moving it off to x 8.
		iTween.ScaleTo (GameObject.Find ("hand1"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		// The shower fade in Update stays off until showerwork sets this to true.
		GameManager.Instance.p_shower = false;
		// Finished-state meshes stay hidden until their task reveals them; for example,
		// sheetselect enables the sheet renderer.
		GameObject.Find ("sheet").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("hdress").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("hshirt").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("wpic").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("spillow").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("spillow1").GetComponent<MeshRenderer> ().enabled = false;
		// Colliders start off so nothing can be picked up before it has a Drag2. They are switched
		// back on for the dress in items, and for the roller, vacuum, bottle and sponge when those
		// get their Drag2.
		GameObject.Find ("dress").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("shirt").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("pic").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("pillow").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("pillow1").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("guiter").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("bear").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("toy").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("duck").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("bear1").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("toy1").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("duck1").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("guiter1").GetComponent<MeshRenderer> ().enabled = false;
		// The dress pulses as the first item to drag.
		iTween.ScaleTo (GameObject.Find ("dress"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		// Runs after the colliders above are disabled, so the dress gets Drag2 and its collider
		// 0.2 s later.
		StartCoroutine ("items");
		// Alpha 0 makes these overlay sprites invisible while leaving them active; the shower fade
		// in Update lowers the alpha of bubbles, wdust and dirt from whatever value they hold
		// then.
		GameObject.Find ("paint").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("bubbles").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("bubbles1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("bubbles2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("bubbles3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("bubbles4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("roller").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("vaccume").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("window1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("wdust").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("washbottle").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("drop").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled = false;
		// Sorting order 30 draws the water, star and flower particle renderers above the sprites.
		GameObject.Find ("water").GetComponent<Renderer>().sortingOrder=30;
		GameObject.Find ("star").GetComponent<Renderer>().sortingOrder=30;
		GameObject.Find ("flower").GetComponent<Renderer>().sortingOrder=30;
		// Buttons for later steps start disabled: cleanerwork enables w_crack, screwwork enables
		// window, and dragremote enables On.
		GameObject.Find ("window").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("On").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("m1").GetComponent<MeshRenderer>().enabled = false;
		// Moves the hint hand to its first position.
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 0.59f, "y", -0.77f, "time", 1f));
		GameObject.Find ("w_crack").GetComponent<tk2dButton> ().enabled = false;
		// windo is shown only between crack_btn and the end of screwwork.
		windo.SetActive (false);
	}
	
	void Update () {
		// Escape, which is also the Android back key, returns to selectionscene.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel("selectionscene");
		}
		// Setting load to 1 makes this scene leave; the flag is reset before loading, so it is
		// consumed once.
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel("selectionscene");
		}
		// While p_shower is true, the alpha of the five bubble sprites, wdust and dirt drops by
		// 0.005 every frame. A sprite at alpha 1 reaches 0 after 200 frames, about 3.3 s at 60
		// fps. Rebuilding the color with RGB 1 also resets any tint to white, and alphas that
		// reach 0 keep falling below it until all seven pass the test.
		if (GameManager.Instance.p_shower == true) {
			GameObject.Find ("bubbles").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("bubbles").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bubbles1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("bubbles1").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bubbles2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("bubbles2").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bubbles3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("bubbles3").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bubbles4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("bubbles4").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("wdust").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("wdust").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("dirt").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("dirt").GetComponent<tk2dSprite>().color.a-0.005f);
			// The nested checks finish the shower only when all seven alphas are 0 or below.
			if (GameObject.Find ("bubbles").GetComponent<tk2dSprite>().color.a <= 0) {
				if (GameObject.Find ("bubbles1").GetComponent<tk2dSprite>().color.a <= 0) {
					if (GameObject.Find ("bubbles2").GetComponent<tk2dSprite>().color.a <= 0) {
						if (GameObject.Find ("bubbles3").GetComponent<tk2dSprite>().color.a <= 0) {
							if (GameObject.Find ("bubbles4").GetComponent<tk2dSprite>().color.a <= 0) {
								if (GameObject.Find ("wdust").GetComponent<tk2dSprite>().color.a <= 0) {
									if (GameObject.Find ("dirt").GetComponent<tk2dSprite>().color.a <= 0) {
										// Stops the water and its sound, sends the shower off to
										// the left and hides window1. It then plays the star burst
										// and brings in the remote, whose arrival calls
										// dragremote.
										GameObject.Find ("water").GetComponent<ParticleSystem>().Stop();
										GameObject.Find ("shower_s").GetComponent<AudioSource>().Stop();
										iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x", -10.49f, "time", 1f));
										GameObject.Find ("window1").GetComponent<MeshRenderer>().enabled = false;
										GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
										GameObject.Find ("particle").GetComponent<AudioSource>().Play();
										iTween.MoveTo (GameObject.Find ("remote"), iTween.Hash ("x", 1.7f, "y", -1.22f, "time", 1f, "oncomplete", "dragremote", "OnCompleteTarget", gameObject));
										// Clearing the flag makes this block run once; while the
										// flag is set, the fades and checks above repeat every
										// frame.
										GameManager.Instance.p_shower = false;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Attaches Drag2 to the nine room items one at a time, 0.2 s apart, taking 1.8 s in all. Only
	/// the dress gets its collider re-enabled here; the other items keep the collider state Start
	/// left.
	/// </summary>
	IEnumerator items(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("dress").AddComponent<Drag2> ();
		GameObject.Find ("dress").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("shirt").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("pic").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("pillow").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("pillow1").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("bear").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("toy").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("duck").AddComponent<Drag2> ();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("guiter").AddComponent<Drag2> ();
	}
	/// <summary>
	/// Slides the task grid to y -2.46; maingrid is named as the oncomplete callback on this
	/// object, so it follows the move.
	/// </summary>
	public void selectitems(){
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("y", -2.46f, "x",-0.25f, "time", 1f, "oncomplete", "maingrid", "OnCompleteTarget", gameObject));
	}
	
	/// <summary>
	/// After a short pause, pulses grid1 and disables the grid2 to grid4 buttons, so the tasks
	/// begin with the sheet.
	/// </summary>
	IEnumerator maingrid(){
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("grid1"), iTween.Hash ("scale", new Vector3 (1.1f, 1.1f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("grid2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("grid3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("grid4").GetComponent<tk2dButton> ().enabled = false;
	}
	/// <summary>
	/// Opens the sheet chooser: sheetgrid slides in and the task grid moves down to y -4.3, while
	/// the handlers that return it use y -2.46.
	/// </summary>
	public void sheetbutton(){
		iTween.MoveTo (GameObject.Find ("sheetgrid"), iTween.Hash ("x", 3.99f, "y",-0.5f, "time", 1f));
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", -0.25f, "y",-4.3f, "time", 1f));
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// The sprite name is "b" plus i, so i = 2 selects "b2", which must exist in the sheet's sprite
	/// collection. After that the chooser closes, the grid returns, and the pulse and enabled
	/// button pass from grid1 to grid2.
	/// </summary>
	public void sheetselect(int i){
		GameObject.Find ("sheet").GetComponent<tk2dSprite> ().SetSprite ("b"+i);
		GameObject.Find ("click_n").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("sheet").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particle").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("sheetgrid"), iTween.Hash ("x", 8f, "time", 1f));
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("y", -2.46f, "x",-0.25f, "time", 1f));
		iTween.ScaleTo (GameObject.Find ("grid1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		GameObject.Find ("grid1").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (1.1f, 1.1f, 1f), "time", 1f,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("grid2").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Paint task: the roller slides in and dragroller is named as its oncomplete; the grid moves
	/// down and the hand hint is shown beside the roller.
	/// </summary>
	public void paintwork(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("roller"), iTween.Hash ("x", 3.53f, "y", -2.03f, "time", 1f, "oncomplete","dragroller" ,"OnCompleteTarget",gameObject));
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", -0.25f, "y",-4.3f, "time", 1f));
		GameObject.Find ("hand").GetComponent<MeshRenderer>().enabled = true;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", 3.99f, "y", -1.09f, "time", 1f));
	}
	/// <summary>
	/// The roller becomes draggable 0.2 s after it arrives, with its collider switched on together
	/// with Drag2.
	/// </summary>
	IEnumerator dragroller(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("roller").AddComponent<Drag2> ();
		GameObject.Find ("roller").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Started through rwork; after 1 s it sends the roller off to x 8, and 1 s later it returns
	/// the grid and passes the active task from grid2 to grid3.
	/// </summary>
	IEnumerator rollerwork(){
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("roller"), iTween.Hash ("x", 8f, "time", 1f ));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("y", -2.46f, "x",-0.25f, "time", 1f));
		iTween.ScaleTo (GameObject.Find ("grid2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f ));
		GameObject.Find ("grid2").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("grid3").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Public wrapper that starts rollerwork by name.
	/// </summary>
	public void rwork(){
		StartCoroutine ("rollerwork");
	}

	/// <summary>
	/// Vacuum task, following the paintwork pattern: the vacuum slides in, dragcleaner is its
	/// oncomplete, and the grid moves down.
	/// </summary>
	public void cleaner(){
		iTween.MoveTo (GameObject.Find ("vaccume"), iTween.Hash ("x", 1.9f, "y", -1.84f, "time", 1f, "oncomplete","dragcleaner" ,"OnCompleteTarget",gameObject));
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", -0.25f, "y",-4.3f, "time", 1f));
	}

	/// <summary>
	/// The vacuum gets Drag2 and its collider 0.2 s after arrival.
	/// </summary>
	IEnumerator dragcleaner(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("vaccume").AddComponent<Drag2> ();
		GameObject.Find ("vaccume").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// After the vacuum leaves, grid3 is disabled and both grid4 and the w_crack button are
	/// enabled; unlike rollerwork, this coroutine does not move the grid back.
	/// </summary>
	IEnumerator cleanerwork(){
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("vaccume"), iTween.Hash ("x", 8f, "time", 1f ));
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo (GameObject.Find ("grid3"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f ));
		GameObject.Find ("grid3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("w_crack").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("grid4"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype", iTween.LoopType.pingPong));
		GameObject.Find ("grid4").GetComponent<tk2dButton> ().enabled = true;
	}
	/// <summary>
	/// Public wrapper that starts cleanerwork by name.
	/// </summary>
	public void cwork(){
		StartCoroutine ("cleanerwork");
	}
	/// <summary>
	/// Shows the window layers window1, dirt and wdust and returns the grid. It also disables the
	/// window button, scales it back to 1 and hides the hand.
	/// </summary>
	public void windowwork(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("window1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("wdust").GetComponent<MeshRenderer>().enabled = true;
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("y", -2.46f, "x",-0.25f, "time", 1f));
		GameObject.Find ("window").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("hand").GetComponent<MeshRenderer>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("window"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f ));
	}

	/// <summary>
	/// Brings the wash bottle in and starts dragbottle in the same call, so Drag2 is added 0.2 s
	/// into the 1 s move rather than on arrival.
	/// </summary>
	public void washwork(){
		iTween.MoveTo (GameObject.Find ("grid"), iTween.Hash ("x", -0.25f, "y",-4.3f, "time", 1f));
		iTween.MoveTo (GameObject.Find ("washbottle"), iTween.Hash ("x", 3.03f, "y", -2.19f, "time", 1f));
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("dragbottle");
	}
	IEnumerator dragbottle(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("washbottle").AddComponent<Drag2> ();
		GameObject.Find ("washbottle").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Started via callbottle, it disables the window button, then steps at 1 s intervals: tilts
	/// the bottle to 40°, shows the drop with its sound, and puts the drop under window1 so it
	/// moves with that object. It then sends the bottle off, brings the sponge in with dragspunch
	/// as its oncomplete, and gives the sponge Drag2 and its collider, about 6 s in all.
	/// </summary>
	IEnumerator cleanwindow(){
		GameObject.Find ("window").GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(1f);
		iTween.RotateTo (GameObject.Find ("washbottle"), iTween.Hash ("z", 40f, "time", 1f ));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("drop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("drop_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find ("drop").transform.parent = GameObject.Find ("window1").transform;
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("washbottle"), iTween.Hash ("x", 8f, "time", 1f ));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("spunch"), iTween.Hash ("x", 3.03f, "y", -2.19f, "time", 1f , "oncomplete","dragspunch" ,"OnCompleteTarget",gameObject));
		yield return new WaitForSeconds(1f);
		GameObject.Find ("spunch").AddComponent<Drag2> ();
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Public wrapper that starts cleanwindow by name.
	/// </summary>
	public void callbottle(){
		StartCoroutine ("cleanwindow");
	}
	/// <summary>
	/// Disables the shower button, starts the water and its sound, and sets p_shower, which hands
	/// control to the fade in Update.
	/// </summary>
	public void showerwork(){
		GameObject.Find ("shower").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("water").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("shower_s").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.p_shower = true;
	}
	/// <summary>
	/// Runs as the remote tween's oncomplete; the On button is enabled 1 s after the remote
	/// arrives.
	/// </summary>
	IEnumerator dragremote(){
		yield return new WaitForSeconds(1f);
		GameObject.Find ("On").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Shows and plays the m1 animation, sends the remote off, plays the flower burst and slides
	/// the next button in.
	/// </summary>
	public void playmmovie(){
		GameObject.Find ("m1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("m1").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo (GameObject.Find ("remote"), iTween.Hash ("x", 8f, "time", 1f));
		GameObject.Find ("flower").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particle").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.56f, "y", -2.5f, "time", 1f));
		}
	/// <summary>
	/// unlock rises only when level equals it: level 3 with unlock 3 gives 4, while level 2 with
	/// unlock 4 leaves it unchanged. The coroutine then sets bLoader and shows child 1, which Start
	/// hid.
	/// </summary>
	IEnumerator nextbutton(){
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("unlock")) {
			PlayerPrefs.SetInt ("unlock", PlayerPrefs.GetInt ("unlock") + 1);
		}
		GameManager.Instance.bLoader = true;
		this.gameObject.transform.GetChild(1).gameObject.SetActive (true);
	}
	/// <summary>
	/// Starts the repair: the hand is moved off and scaled to 1, and windo and the window layers
	/// are shown. The four nuts are hidden and the nut and screw buttons disabled, so the
	/// now-pulsing mirror button comes first.
	/// </summary>
	public void crack_btn(){
	clk.Play ();
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash("x",8f, "y", 0.27f));
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash("scale",new Vector3(1f,1f,1f)));
		GameObject.Find ("w_crack").GetComponent<tk2dButton> ().enabled = false;
		windo.SetActive (true);
		GameObject.Find ("window1").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("wdust").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled = true;
		// The nuts are found by the names nut1 to nut4, so the loop bounds must match that count.
		for(int x=1; x<=4; x++){
		GameObject.Find ("nut"+x).GetComponent<MeshRenderer>().enabled = false;
		}
		bnut.GetComponent<tk2dButton>().enabled = false;
		bscre.GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (bmiror, iTween.Hash("scale",new Vector3(1.2f,1.2f,1f), "time", 1f,"looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Mirror step: hides both crack overlays and plays the burst with psnd. It then scales bmiror
	/// back to 1, disables its button, and enables and pulses bnut.
	/// </summary>
	public void miror_btn(){
		clk.Play ();
		GameObject.Find ("b_crack").GetComponent<MeshRenderer>().enabled = false;
		psnd.Play ();
		str.Play ();
		GameObject.Find ("w_crack").GetComponent<MeshRenderer>().enabled = false;
		bmiror.GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (bmiror, iTween.Hash("scale",new Vector3(1f,1f,1f)));
		bnut.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (bnut, iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time", 1f,"looptype", iTween.LoopType.pingPong));
		}
	/// <summary>
	/// Nut step: shows nut1 to nut4, plays the burst, and passes the pulse and enabled button to
	/// bscre.
	/// </summary>
	public void nut_btn(){
		clk.Play ();
		bnut.GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (bnut, iTween.Hash("scale",new Vector3(1f,1f,1f), "time", 1f));
		for(int x=1; x<=4; x++){
			GameObject.Find ("nut"+x).GetComponent<MeshRenderer>().enabled = true;
		}
		psnd.Play ();
		str.Play ();
		bscre.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (bscre, iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time", 1f,"looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Moves the screw tool into place; the turning sequence is in screwwork.
	/// </summary>
	public void screw_btn(){
		clk.Play ();
		bscre.GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (bscre, iTween.Hash("scale",new Vector3(1f,1f,1f), "time", 1f));
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",1.88f,"y",-1.6f, "time", 1f));
	}
	/// <summary>
	/// Turns the nuts in the order nut4, nut3, nut1, nut2. Each pass moves the screw in local
	/// coordinates over 0.5 s, waits 0.3 s, then shakes the screw and rotates the nut on a loop
	/// with sound for 2.5 s before stopping both. Passes take 3.5 s and the last 4 s, 14.5 s in
	/// all. Then the screw leaves, windo and the window layers are hidden, and the window button
	/// pulses with the hand pointing at it.
	/// </summary>
	IEnumerator screwwork(){
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",-0.58f,"y",-1.96f, "time", 0.5f, "islocal", true));
		// The screw's own button is turned off before the sequence runs.
		GameObject.Find ("screw").GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.3f);
		s_scr.Play ();
		iTween.ShakeRotation(GameObject.Find ("screw"), iTween.Hash ("amount", new Vector3(2,2,2), "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("nut4"), iTween.Hash ("z", 45f, "looptype", iTween.LoopType.loop));
		yield return new WaitForSeconds(2.5f);
		s_scr.Stop();
		// iTween.Stop on a GameObject stops every tween on it, ending both the looping shake and
		// the looping rotation.
		iTween.Stop (GameObject.Find ("screw"));
		iTween.Stop (GameObject.Find ("nut4"));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",-1.43f,"y",-1.97f, "time", 0.5f, "islocal", true));
		yield return new WaitForSeconds(0.3f);
		s_scr.Play ();
		iTween.ShakeRotation(GameObject.Find ("screw"), iTween.Hash ("amount", new Vector3(2,2,2), "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("nut3"), iTween.Hash ("z", 45f, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2.5f);
		s_scr.Stop();
		iTween.Stop (GameObject.Find ("screw"));
		iTween.Stop (GameObject.Find ("nut3"));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",-1.43f,"y",-0.84f, "time", 0.5f, "islocal", true));
		yield return new WaitForSeconds(0.3f);
		s_scr.Play ();
		iTween.ShakeRotation(GameObject.Find ("screw"), iTween.Hash ("amount", new Vector3(2,2,2), "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("nut1"), iTween.Hash ("z", 45f, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2.5f);
		s_scr.Stop();
		iTween.Stop (GameObject.Find ("screw"));
		iTween.Stop (GameObject.Find ("nut1"));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",-0.58f,"y",-0.92f, "time", 0.5f, "islocal", true));
		yield return new WaitForSeconds(0.3f);
		s_scr.Play ();
		iTween.ShakeRotation(GameObject.Find ("screw"), iTween.Hash ("amount", new Vector3(2,2,2), "looptype", iTween.LoopType.loop));
		iTween.RotateTo (GameObject.Find ("nut2"), iTween.Hash ("z", 45f, "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2.5f);
		s_scr.Stop();
		iTween.Stop (GameObject.Find ("screw"));
		iTween.Stop (GameObject.Find ("nut2"));
		yield return new WaitForSeconds(1.2f);
		iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash("x",8f));
		windo.SetActive (false);
		GameObject.Find ("window1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("wdust").GetComponent<MeshRenderer>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("window"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f),"time", 1f, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("window").GetComponent<tk2dButton> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash("x",-3.33f,"y",0.34f));
	}
	/// <summary>
	/// Pops the text in with easeInBounce while d_sond plays, then squashes it in a ping-pong loop;
	/// after 3 s a scale to 0 hides it and the sound stops.
	/// </summary>
	IEnumerator textwork(){
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 1f, "easetype", iTween.EaseType.easeInBounce));
		d_sond.Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash("scale", new Vector3(0.9f,1.2f,1f),"looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(3f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash("scale", new Vector3(0f,0f,1f)));
		d_sond.Stop ();
	}
	/// <summary>
	/// Door step: plays the click, disables the c_window button, stops the hand1 hint and moves it
	/// off, and swaps the sprite to open-door after 0.2 s. After 2.5 s more, dor is deactivated and
	/// textwork starts.
	/// </summary>
	IEnumerator doorwork(){
		dclk.Play ();
		GameObject.Find ("c_window").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("hand1"), iTween.Hash("scale",new Vector3(1f,1f,1f)));
		iTween.MoveTo (GameObject.Find ("hand1"), iTween.Hash("x",8f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("c_window").GetComponent <tk2dSprite>().SetSprite ("open-door");
		yield return new WaitForSeconds(2.5f);
		dor.SetActive(false);
		StartCoroutine ("textwork");
	}
}
