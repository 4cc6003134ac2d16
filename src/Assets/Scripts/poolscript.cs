/*
 * Drives a pool-cleaning and umbrella-assembly scene, with each stage unlocking the next one.
 * Button handlers slide a tool (soap, surf, shower, and later the umbrella parts) into place with
 * iTween. An iTween oncomplete callback then names a coroutine that attaches Drag5 to that tool,
 * and public *call methods run the animated "use" sequence once the tool has been applied. Update
 * watches two shared GameManager flags: s_shower fades the dirt and bubble sprites out frame by
 * frame, and s_tap fills the water layer. When a fade or fill finishes, it clears its flag and
 * enables the next button. PlayerPrefs "load" and "unlock" link the scene to loading and level
 * progression.
 */
using UnityEngine;
using System.Collections;

public class poolscript : MonoBehaviour {
	/// <summary>
	/// Panel holding the umbrella-assembly steps. Start hides it, umbrela_btn shows it, and
	/// screwwork hides it again when assembly ends.
	/// </summary>
	public GameObject windo;
	/// <summary>
	/// The five button objects below are enabled one at a time and get a pingPong scale pulse while
	/// they are the current step. umbrela_btn disables all of them except the head.
	/// </summary>
	public GameObject bnut;
	public GameObject bbase;
	public GameObject bhead;
	public GameObject bstick;
	public GameObject bscrew;
	public GameObject umbrela;
	public GameObject dor;
	/// <summary>
	/// Sound sources played directly by the assembly and door steps rather than looked up by name.
	/// d_sond runs only while the text popup is animating.
	/// </summary>
	public AudioSource d_sond;
	public AudioSource clk;
	public AudioSource scrw;
	public AudioSource dclk;
	public AudioSource psnd;
	/// <summary>
	/// Star burst played by head_btn, base_btn and nut_btn each time a part appears.
	/// </summary>
	public ParticleSystem str;

	// Use this for initialization
	void Start () 
	{
// Clearing "load" here stops Update from leaving the scene straight away if the flag was left set
// to 1 by an earlier scene.
PlayerPrefs.SetInt("load",0);
		// Child index 1 is the object that nextbutton activates at the end of the level, so it
		// starts hidden.
		this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
		GameManager.Instance.p_items = 0;
		iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"time", 1, "looptype", iTween.LoopType.pingPong));
		// Started by name, so it can be stopped with StopCoroutine("dragitems").
		StartCoroutine("dragitems");
		// Tool colliders stay off until their drag coroutine runs after the tool has slid in, so
		// they cannot be grabbed in the menu.
		GameObject.Find ("soap").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("drop").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("sdrop").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("brush").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("shower").GetComponent<BoxCollider>().enabled = false;
		// Bubble sprites sbubble1 to sbubble9 start fully transparent. The shower fade in Update
		// subtracts from these alphas.
		for(int i = 1; i<=9; i++)
		{
			GameObject.Find ("sbubble"+ i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find ("wlayer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("bsurf1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("bsurf2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("bsurf3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("wlayer").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("surf").GetComponent<BoxCollider>().enabled = false;
		// Sorting order 30 draws the particle effects above the tk2dSprite layers.
		GameObject.Find ("water").GetComponent<Renderer>().sortingOrder = 30;
		// Both flags are reset because GameManager is a shared instance whose values can outlive
		// this scene.
		GameManager.Instance.s_shower = false;
		GameObject.Find ("water1").GetComponent<Renderer>().sortingOrder = 30;
		GameManager.Instance.s_tap = false;
		GameObject.Find ("star").GetComponent<Renderer>().sortingOrder = 30;
		GameObject.Find ("flower").GetComponent<Renderer>().sortingOrder = 30;
		// The 2.5 s delay lets the scene settle before the hint hand moves in.
		iTween.MoveTo(GameObject.Find ("hand"),iTween.Hash( "x",4.46f,"y",0.4f ,"time",1, "delay", 2.5f));
		GameObject.Find ("handle").GetComponent<tk2dButton>().enabled = false;
		// Shakes i_1 to i_7 with an endless loop. dragitems later makes the same seven objects
		// draggable.
		for(int i = 1; i<=7; i++)
		{
			iTween.ShakeRotation(GameObject.Find("i_" + i), iTween.Hash("amount", new Vector3(10, 15, 15), "time", 1, "looptype", iTween.LoopType.loop));
		}
		GameObject.Find ("umbrellabtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("u_full").GetComponent<MeshRenderer>().enabled = false;
		windo.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape is polled every frame, so holding it calls LoadLevel on each frame until the
		// scene changes.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("selectionscene");
		}
		// Another component sets this flag to request a return to the main page. It is cleared
		// before loading so the request fires only once.
		if(PlayerPrefs.GetInt ("load")==1)
		{
			PlayerPrefs.SetInt ("load",0);
				Application.LoadLevel("mainpage");

		}
		// Runs every frame while s_shower is set: it reissues the shower scale tween and lowers 16
		// sprite alphas by 0.005 each. A sprite starting at alpha 1 needs about 200 frames to drop
		// below 0.
		if (GameManager.Instance.s_shower)
		{
			iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));

			GameObject.Find ("sbubble1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble1").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble2").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble3").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble3").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble4").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble4").GetComponent<tk2dSprite>().color.a-0.005f);;
			GameObject.Find ("sbubble5").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble5").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble6").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble6").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble7").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble7").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble8").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble8").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("sbubble9").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("sbubble9").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bsurf1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("bsurf1").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bsurf2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("bsurf2").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("bsurf3").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("bsurf3").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("pooldirt").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("pooldirt").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("fungus").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("fungus").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("tdirt").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("tdirt").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find ("pdirt").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("pdirt").GetComponent<tk2dSprite>().color.a-0.005f);

			// The nested ifs together mean "every one of the 16 alphas is below 0". The completion
			// step runs only after the slowest sprite has faded out, and it is checked after this
			// frame's decrement.
			if(GameObject.Find ("sbubble1").GetComponent<tk2dSprite>().color.a < 0.0f)
			{
				if(GameObject.Find ("sbubble2").GetComponent<tk2dSprite>().color.a < 0.0f)
				{
					if(GameObject.Find ("sbubble3").GetComponent<tk2dSprite>().color.a < 0.0f)
					{
						if(GameObject.Find ("sbubble4").GetComponent<tk2dSprite>().color.a < 0.0f)
						{
							if(GameObject.Find ("sbubble5").GetComponent<tk2dSprite>().color.a < 0.0f)
							{
								if(GameObject.Find ("sbubble6").GetComponent<tk2dSprite>().color.a < 0.0f)
								{
									if(GameObject.Find ("sbubble7").GetComponent<tk2dSprite>().color.a < 0.0f)
									{
										if(GameObject.Find ("sbubble8").GetComponent<tk2dSprite>().color.a < 0.0f)
										{
											if(GameObject.Find ("sbubble9").GetComponent<tk2dSprite>().color.a < 0.0f)
											{
												if(GameObject.Find ("bsurf1").GetComponent<tk2dSprite>().color.a < 0.0f)
												{
													if(GameObject.Find ("bsurf2").GetComponent<tk2dSprite>().color.a < 0.0f)
													{
														if(GameObject.Find ("bsurf3").GetComponent<tk2dSprite>().color.a < 0.0f)
														{
															if(GameObject.Find ("pooldirt").GetComponent<tk2dSprite>().color.a < 0.0f)
															{
																if(GameObject.Find ("fungus").GetComponent<tk2dSprite>().color.a < 0.0f)
																{
																	if(GameObject.Find ("tdirt").GetComponent<tk2dSprite>().color.a < 0.0f)
																	{
																		if(GameObject.Find ("pdirt").GetComponent<tk2dSprite>().color.a < 0.0f)
																		{
																			// Completion stops the shower water and sound, plays
																			// the star effect, moves the shower off-screen and
																			// enables the tap handle. Clearing s_shower stops
																			// the per-frame fade.
																			GameObject.Find ("water").GetComponent<ParticleSystem>().Stop();
																			GameObject.Find ("shower_s").GetComponent<AudioSource>().Stop();
																			GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
																			GameObject.Find ("particle").GetComponent<AudioSource>().Play();
																			iTween.MoveTo(GameObject.Find("shower"),iTween.Hash( "x",8f,"time",1));
																			iTween.ScaleTo(GameObject.Find("handle"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"time", 1, "looptype", iTween.LoopType.pingPong));
																			GameObject.Find ("handle").GetComponent<tk2dButton>().enabled = true;
																			GameManager.Instance.s_shower = false;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

		}
		// Set by bhandle. It raises the water layer alpha by 0.005 per frame, so from Start's 0 it
		// passes 1 after about 200 frames.
		if (GameManager.Instance.s_tap)
		{
			GameObject.Find ("wlayer").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find ("wlayer").GetComponent<tk2dSprite>().color.a+0.005f);

			if(GameObject.Find ("wlayer").GetComponent<tk2dSprite>().color.a > 1.0f)
			{
				// The handle is disabled and turned back to 0 so the tap cannot be restarted. The
				// umbrella button then becomes the next active step.
				GameObject.Find ("handle").GetComponent<tk2dButton>().enabled = false;
				iTween.RotateTo(GameObject.Find("handle"),iTween.Hash( "z",0,"time",1));
				GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("particle").GetComponent<AudioSource>().Play();
				GameObject.Find ("water1").GetComponent<ParticleSystem>().Stop();
				GameObject.Find ("shower_s").GetComponent<AudioSource>().Stop();
				GameManager.Instance.s_tap = false;
				// No "time" key is given, so this pulse uses iTween's default duration.
				iTween.ScaleTo(GameObject.Find("umbrellabtn"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"looptype", iTween.LoopType.pingPong));
				GameObject.Find ("umbrellabtn").GetComponent<tk2dButton>().enabled = true;
			}

		}
}

	IEnumerator dragitems()
	{
		// The 0.2 s wait lets Start's setup finish before Drag5 components are added.
		yield return new WaitForSeconds(0.2f);
		for(int i = 1;i<= 7;i++)
		{
			GameObject.Find("i_"+ i).AddComponent<Drag5>();
		}
	}

	/// <summary>
	/// First menu choice. It brings the soap in and disables b2 and b3, so only the soap path can
	/// run until the scene is reloaded.
	/// </summary>
	public void button1()
	{
		iTween.ScaleTo(GameObject.Find("b1"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		GameObject.Find ("click_n").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("grid"),iTween.Hash( "x",0.28f,"y",-4.85f,"time",1));
		// When the move completes, iTween calls dragsoap on this object by name, and that makes
		// the soap draggable.
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash( "x",3.48f,"y",-1.77f ,"time",1, "oncomplete", "dragsoap", "OnCompleteTarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"time", 1, "looptype", iTween.LoopType.pingPong));
		GameObject.Find("b2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("b3").GetComponent<tk2dButton>().enabled = false;
	}
	/// <summary>
	/// Target of the soap move's oncomplete. The collider is enabled only after Drag5 has been
	/// added.
	/// </summary>
	IEnumerator dragsoap()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("soap").AddComponent<Drag5>();
		GameObject.Find ("soap").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Soap use sequence: tilt, show the drop, tilt back, leave, then bring the brush in. The waits
	/// give each one-second tween time to play before the next step.
	/// </summary>
	IEnumerator dropwork()
	{
		iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("soap"),iTween.Hash( "z",40,"time",1));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("drop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("drop_s").GetComponent<AudioSource>().Play ();
		// Parenting the drop to pooldirt makes it move with that sprite from now on.
		GameObject.Find ("drop").transform.parent = GameObject.Find ("pooldirt").transform;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("soap"),iTween.Hash( "z",0,"time",1));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",8,"time",1));
		GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particle").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		// The brush arrives at the same spot the surf and shower use. Its oncomplete makes it
		// draggable.
		iTween.MoveTo(GameObject.Find("brush"),iTween.Hash( "x",3.67f,"y", -2.26f ,"time",1, "oncomplete", "dragbrush", "OnCompleteTarget", this.gameObject));
		GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
	}
	/// <summary>
	/// Public entry point that starts dropwork by name, so the sequence can be triggered from
	/// outside this class.
	/// </summary>
	public void dropcall()
	{
		StartCoroutine("dropwork");
	}
	IEnumerator dragbrush()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("brush").AddComponent<Drag5>();
		GameObject.Find ("brush").GetComponent<BoxCollider>().enabled = true;
	}



	/// <summary>
	/// Unlike button1, this does not disable the other menu buttons.
	/// </summary>
	public void button2()
	{
		GameObject.Find ("click_n").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("surf"),iTween.Hash( "x",3.67f,"y", -2.26f ,"time",1, "oncomplete", "dragsurf", "OnCompleteTarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("surf"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"time", 1, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("grid"),iTween.Hash( "x",0.28f,"y",-4.85f,"time",1));
	
	}
	/// <summary>
	/// Target of the surf move's oncomplete callback.
	/// </summary>
	IEnumerator dragsurf()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("surf").AddComponent<Drag5>();
		GameObject.Find ("surf").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Same pattern as dropwork, but it leaves sdrop under pooldirt and brings in spunch instead of
	/// the brush.
	/// </summary>
	IEnumerator surfwork()
	{
		iTween.ScaleTo(GameObject.Find("surf"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		// Resets b2 from its pulse here, so the button's highlight ends when the surf is used.
		iTween.ScaleTo(GameObject.Find("b2"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("surf"),iTween.Hash( "z",40,"time",1));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("sdrop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("sdrop").transform.parent = GameObject.Find ("pooldirt").transform;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("surf"),iTween.Hash( "z",0,"time",1));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particle").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("surf"),iTween.Hash("x",8,"time",1));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("spunch"),iTween.Hash( "x",3.67f,"y", -2.26f ,"time",1, "oncomplete", "dragspunch", "OnCompleteTarget", this.gameObject));
	}

	/// <summary>
	/// Starts surfwork by name, in the same way dropcall starts dropwork.
	/// </summary>
	public void surfcall()
	{
		StartCoroutine("surfwork");
	}
	IEnumerator dragspunch()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("spunch").AddComponent<Drag5>();
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Setting s_shower here starts the Update fade on the next frame, while the shower is still
	/// sliding in.
	/// </summary>
	public void button3()
	{
		GameObject.Find ("click_n").GetComponent<AudioSource>().Play ();
		iTween.ScaleTo(GameObject.Find("b3"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		iTween.MoveTo(GameObject.Find("grid"),iTween.Hash( "x",0.28f,"y",-4.85f,"time",1));
		iTween.MoveTo(GameObject.Find("shower"),iTween.Hash( "x",3.67f,"y", -2.26f ,"time",1, "oncomplete", "dragshower", "OnCompleteTarget", this.gameObject));
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash( "scale",new Vector3(1.2f,1.2f,1f),"time", 1, "looptype", iTween.LoopType.pingPong));
		GameManager.Instance.s_shower = true;
	
	}
	IEnumerator dragshower()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("shower").AddComponent<Drag5>();
		GameObject.Find ("shower").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Tap handle, enabled only after the shower fade completes. Setting s_tap hands control to
	/// Update, which fills wlayer and then disables this handle again.
	/// </summary>
	public void bhandle()
	{
		iTween.ScaleTo(GameObject.Find("handle"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		iTween.RotateTo(GameObject.Find("handle"),iTween.Hash( "z",40,"time",1));
		GameObject.Find ("water1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("shower_s").GetComponent<AudioSource>().Play();
		GameManager.Instance.s_tap = true;
	}
	/// <summary>
	/// Level-complete step. "unlock" goes up only when the current level is the highest one
	/// unlocked. For example, level 3 with unlock 3 gives unlock 4, but level 2 with unlock 3
	/// leaves it at 3, so replaying an older level never skips ahead.
	/// </summary>
	IEnumerator nextbutton()
	{
		GameObject.Find ("click_n").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds(0.2f);
		if(PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
		{
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("unlock") + 1);
		}
		Adds.ShowUnityAd ();
		GameManager.Instance.bLoader = true;
		// Shows child 1, the object Start hid, after setting GameManager's bLoader flag.
		this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
	}

	/// <summary>
	/// Opens the assembly panel with the umbrella, base and nut hidden. All part buttons except the
	/// head are disabled, so the head is the first step.
	/// </summary>
	public void umbrela_btn()
	{
		clk.Play ();
		windo.SetActive(true);
		umbrela.GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("base").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("nut").GetComponent<MeshRenderer> ().enabled = false;
		iTween.ScaleTo(GameObject.Find("umbrellabtn"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1));
		GameObject.Find("umbrellabtn").GetComponent<tk2dButton>().enabled = false;
		bbase.GetComponent<tk2dButton> ().enabled = false;
		bnut.GetComponent<tk2dButton> ().enabled = false;
		bscrew.GetComponent<tk2dButton> ().enabled = false;
		bstick.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (bhead, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Showing the umbrella enables the stick button as the next step.
	/// </summary>
	public void head_btn()
	{
		clk.Play ();
		iTween.ScaleTo (bhead, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1));
		umbrela.GetComponent<MeshRenderer> ().enabled = true;
		psnd.Play ();
		str.Play ();
		bstick.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (bstick, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1, "looptype", iTween.LoopType.pingPong));

	}
	/// <summary>
	/// stick1's move carries the oncomplete that makes both sticks draggable. stick2 moves
	/// alongside it without a callback.
	/// </summary>
	public void stick_btn()
	{
		clk.Play ();
		iTween.MoveTo(GameObject.Find("stick1"),iTween.Hash( "x",2.55f,"y",0.55f,"time",1, "oncomplete", "dragsticks", "OnCompleteTarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("stick2"),iTween.Hash( "x",3.15f,"y",0.73 ,"time",1));
		bstick.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (bstick, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1));
	}
	/// <summary>
	/// stick2 gets Drag5 0.7 s after stick1, and its collider is switched off right away.
	/// </summary>
	IEnumerator dragsticks()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("stick1").AddComponent<Drag5>();
		yield return new WaitForSeconds(0.7f);
		GameObject.Find ("stick2").AddComponent<Drag5>();
		GameObject.Find ("stick2").GetComponent<BoxCollider>().enabled = false;
	}
	/// <summary>
	/// Shows the base and makes the nut button the next step.
	/// </summary>
	public void base_btn()
	{
		clk.Play ();
		bbase.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (bbase, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1));
		GameObject.Find("base").GetComponent<MeshRenderer> ().enabled = true;
		psnd.Play ();
		str.Play ();
		bnut.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (bnut, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Shows the nut and makes the screw button the next step.
	/// </summary>
	public void nut_btn()
	{
		clk.Play ();
		bnut.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (bnut, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1));
		GameObject.Find("nut").GetComponent<MeshRenderer> ().enabled = true;
		psnd.Play ();
		str.Play ();
		bscrew.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (bscrew, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Moves the screw to the same point as stick2 (3.15, 0.73). The oncomplete attaches Drag5.
	/// </summary>
	public void screw_btn()
	{
		clk.Play ();
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash( "x",3.15f,"y",0.73f ,"time",1, "oncomplete", "dragscrew", "OnCompleteTarget", this.gameObject));
		bscrew.GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (bscrew, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1));
	}
	/// <summary>
	/// Unlike the other drag coroutines, this one does not touch the screw's collider.
	/// </summary>
	IEnumerator dragscrew()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("screw").AddComponent<Drag5>();
	}
	/// <summary>
	/// Screwing animation: the nut swings pingPong and the screw shakes for 3 s, both return to 0,
	/// and the screw leaves. The panel then closes and the finished umbrella u_full replaces the
	/// button's mesh.
	/// </summary>
	IEnumerator screwwork()
	{
		yield return new WaitForSeconds(0.2f);
		scrw.Play ();
		iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",45,"looptype", iTween.LoopType.pingPong,"time",1));
		iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(3,3,3),"looptype", iTween.LoopType.loop,"time",0.5f));

		// The fixed 3 s wait decides how long the screwing animation and the scrw sound last.
		yield return new WaitForSeconds(3);

		iTween.RotateTo(GameObject.Find("nut"),iTween.Hash("z",0,"time",1));
		iTween.RotateTo(GameObject.Find("screw"),iTween.Hash("z",0,"time",1));
		scrw.Stop ();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",8));
		yield return new WaitForSeconds(1.5f);
		windo.SetActive (false);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("u_full").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("umbrellabtn").GetComponent<MeshRenderer> ().enabled = false;
	}
	/// <summary>
	/// Starts screwwork by name, so StopCoroutine("screwwork") can stop it.
	/// </summary>
	public void screwcall()
	{
		StartCoroutine("screwwork");
	}
	/// <summary>
	/// Popup text: it bounces to full size, pulses with d_sond playing for about 2 s, then shrinks
	/// to zero and the sound stops.
	/// </summary>
	IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash( "scale",new Vector3(1f,1f,1f),"time", 1, "easetype", iTween.EaseType.easeInBounce));
		d_sond.Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash( "scale",new Vector3(0.9f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash( "scale",new Vector3(0f,0f,1f)));
		d_sond.Stop ();
	}
	/// <summary>
	/// Door sequence: the hint hand stops pulsing and leaves, c_window switches to the "open-door"
	/// sprite, and 2.5 s later dor is deactivated and the text popup begins.
	/// </summary>
	IEnumerator doorwork()
	{
		dclk.Play ();
		iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash( "scale",new Vector3(1f,1f,1f)));
		iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash( "x",8));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("c_window").GetComponent<tk2dSprite>().SetSprite("open-door");
		yield return new WaitForSeconds(2.5f);
		dor.SetActive (false);
		StartCoroutine ("textwork");
	}
}
