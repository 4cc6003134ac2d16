/*
 * Runs one cleaning level built from timed steps. Start hides or disables most scene objects, adds
 * Drag3 to the items and tools one at a time through two coroutines, and starts looping iTween
 * animations. After that the level moves forward through public handlers that this class never
 * calls itself. scenerywork brings out the soap, callsoap runs soapwash, which brings out the
 * sponge, and moveshower sets GameManager.Instance.r_shower, which Update polls to fade the dirt
 * sprites. The cupboard steps then run in order: cpbrd_btn, stick_btn, nut_btn, hammer_btn, then
 * hammercall. Each step enables the button for the next one, and hammerwork ends by sliding in
 * "next".
 */
using UnityEngine;
using System.Collections;

public class receptionscript : MonoBehaviour
{
	/// <summary>
	/// Inspector references. windo is shown by cpbrd_btn and hidden by Start and hammerwork, bnail
	/// and bhamer carry tk2dButtons that are enabled one at a time, nt1/nt2 are shown by nut_btn,
	/// and doorwork deactivates dor.
	/// </summary>
	public GameObject windo,uncrct,bnail,bhamer,nt1,nt2,dor;
	/// <summary>
	/// d_sond plays during textwork, sdor during doorwork, clk on each cupboard step, psnd together
	/// with the str burst, and hsnd during the hammer swings.
	/// </summary>
	public AudioSource d_sond,sdor,clk,psnd,hsnd;
	public ParticleSystem str;

	void Start ()
	{
		// Clears the flag that Update polls, so a leftover 1 cannot send the player straight back
		// to selection.
		PlayerPrefs.SetInt ("load", 0);
		// Child index 1 stays hidden until nextbutton turns it back on, so this depends on the
		// child order in the hierarchy.
		gameObject.transform.GetChild (1).gameObject.SetActive (false);
		// Runs across frames while Start keeps going, and in parallel with tools further down.
		StartCoroutine ("dragitems");
		// hand1 keeps pulsing until doorwork scales it back to 1 and moves it off to x 8.
		iTween.ScaleTo (GameObject.Find ("hand1"),iTween.Hash ("scale",new Vector3 (1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));
		GameManager.Instance.d_items=0;
		// The tools start with their colliders off. In this class only soap (scenerywork) and
		// spunch (soapwash) get theirs back.
		GameObject.Find ("watch").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("key").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("pencil").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("blackpen").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("file1").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("file2").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("receiver").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled=false;
		// Hidden at start. scenerywork reveals scenery1, dust and dirt, and soapwash reveals drop.
		GameObject.Find ("watch1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("key1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("pencil1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("blackpen1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("cfile1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("phone1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("cfile2").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("scenery1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("dust").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("drop").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find ("soap").GetComponent<BoxCollider>().enabled=false;
		StartCoroutine ("tools");
		// The bubbles start at alpha 0, so they are fully transparent.
		GameObject.Find ("bubble").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("bubble1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("bubble2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find ("bubble3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// water is drawn at sorting order 32, above star, flower and star1 at 30.
		GameObject.Find ("water").GetComponent<Renderer>().sortingOrder=32;
		// With this false, Update's fade stays idle until moveshower sets it.
		GameManager.Instance.r_shower=false;
		GameObject.Find ("hand").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("star").GetComponent<Renderer>().sortingOrder=30;
		GameObject.Find ("flower").GetComponent<Renderer>().sortingOrder=30;
		GameObject.Find ("star1").GetComponent<Renderer>().sortingOrder=30;
		GameObject.Find ("scenery").GetComponent<tk2dButton>().enabled=false;
		windo.SetActive (false);
		GameObject.Find ("cpbord").GetComponent<tk2dButton>().enabled=false;
		// Uses the same it1..it8 range as dragitems. Each item shakes about its local axes on a 5
		// s loop that never ends.
		for (int r=1; r<=8; r++)
		{
			iTween.ShakeRotation(GameObject.Find("it"+r),iTween.Hash("amount",new Vector3(15,20,15),"time",5f,"looptype",iTween.LoopType.loop,"islocal",true));
		}
	}

	void Update ()
	{
		if (Input.GetKey(KeyCode.Escape)==true) 
		{
			Application.LoadLevel("selectionscene");
		}
		
		
		// The flag is reset before loading so it does not read as 1 again.
		if (PlayerPrefs.GetInt("load")==1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("selectionscene");
		}
		// Each frame this lowers alpha by 0.005 on six sprites, so going from 1 to 0 takes 200
		// frames, about 3.3 s at 60 fps. The RGB is rebuilt as white on every frame.
		if (GameManager.Instance.r_shower) 
		{
		GameObject.Find ("bubble").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("bubble").GetComponent<tk2dSprite>().color.a-0.005f);
		GameObject.Find ("bubble1").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("bubble1").GetComponent<tk2dSprite>().color.a-0.005f);
		GameObject.Find ("bubble2").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("bubble2").GetComponent<tk2dSprite>().color.a-0.005f);
		GameObject.Find ("bubble3").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("bubble3").GetComponent<tk2dSprite>().color.a-0.005f);
		GameObject.Find ("dust").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("dust").GetComponent<tk2dSprite>().color.a-0.005f);
		GameObject.Find ("dirt").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("dirt").GetComponent<tk2dSprite>().color.a-0.005f);
		// The nested checks mean the completion block runs only once all six alphas are ≤ 0.
		// Clearing r_shower at the end stops both the fading and any repeat of this block.
		if(GameObject.Find ("bubble").GetComponent<tk2dSprite>().color.a<=0f)
		{
			if(GameObject.Find ("bubble1").GetComponent<tk2dSprite>().color.a<=0f)
			{
				if(GameObject.Find ("bubble2").GetComponent<tk2dSprite>().color.a<=0f)
				{
					if(GameObject.Find ("bubble3").GetComponent<tk2dSprite>().color.a<=0f)
					{
						if(GameObject.Find ("dust").GetComponent<tk2dSprite>().color.a<=0f)
						{
							if(GameObject.Find ("dirt").GetComponent<tk2dSprite>().color.a<=0f)
							{
								GameObject.Find ("star").GetComponent<ParticleSystem>().Play ();
								GameObject.Find ("particle").GetComponent<AudioSource>().Play ();
								GameObject.Find ("water").GetComponent<ParticleSystem>().Stop ();
								GameObject.Find ("shower_s").GetComponent<AudioSource>().Stop ();
								// The shower slides off and the hand moves to the cupboard as a
								// hint. The cupboard button is then enabled to start the cupboard
								// steps.
								iTween.MoveTo (GameObject.Find("shower"),iTween.Hash("x",10.49f,"time",1f));
								GameObject.Find ("scenery1").GetComponent<MeshRenderer>().enabled=false;
								GameObject.Find ("scenery").GetComponent<tk2dButton>().enabled=false;
								iTween.MoveTo (GameObject.Find("hand"),iTween.Hash("x",4.68f,"y",0.67f,"time",1f));
								GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;								
								GameObject.Find ("cpbord").GetComponent<tk2dButton>().enabled=true;
								GameObject.Find ("scenery1").GetComponent<MeshRenderer>().enabled=false;
								GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
								GameManager.Instance.r_shower=false;
							}
						}
					}
				}
			}
		}
		}
	}
	/// <summary>
	/// Adds Drag3 to it1..it8 at 0.1 s intervals. Each item's collider is enabled only after the
	/// wait that follows, so an item cannot be picked up in the same frame its Drag3 is added.
	/// </summary>
	IEnumerator dragitems()
	{
		int g;
		for(g=1;g<=8;g++)
		{
			GameObject.Find("it"+g).AddComponent<Drag3>();
			yield return new WaitForSeconds (0.1f);
			GameObject.Find("it"+g).GetComponent<BoxCollider>().enabled=true;
		}
	}



	/// <summary>
	/// Adds Drag3 to nine tools, 0.2 s apart. The last one (spunch) gets it about 1.8 s after
	/// Start, but their colliders stay as Start left them.
	/// </summary>
	IEnumerator tools()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("watch").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("key").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("pencil").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("blackpen").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("file1").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("file2").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("receiver").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("soap").AddComponent<Drag3>();
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("spunch").AddComponent<Drag3>();
	
	}
	/// <summary>
	/// First cleaning step. It turns off its own scenery button, shows the dirty scenery, and moves
	/// the soap to (3.29, -1.97) with its collider enabled so it can be dragged.
	/// </summary>
	public void scenerywork()
	{
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		iTween.ScaleTo(GameObject.Find ("scenery"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",1f));
		GameObject.Find ("scenery").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("scenery1").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("dust").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("dirt").GetComponent<MeshRenderer>().enabled=true;
		iTween.MoveTo (GameObject.Find("soap"),iTween.Hash("x",3.29f,"y",-1.97f,"time",1f));
		GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
		// No "time" is given, so iTween's default duration applies.
		iTween.MoveTo (GameObject.Find ("hand"),iTween.Hash("x",3.47f,"y",-0.86f));
		GameObject.Find ("soap").GetComponent<BoxCollider>().enabled=true;
	}
	/// <summary>
	/// Timeline: at 0.2 s the soap tilts to 40° and the drop appears. At 0.7 s the drop is
	/// reparented to scenery1 and follows that transform. At 1.2 s the soap rotates back, and at
	/// 1.7 s it leaves to x 8 while the sponge takes the same (3.29, -1.97) spot with its collider
	/// on.
	/// </summary>
	IEnumerator soapwash()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo (GameObject.Find ("soap"),iTween.Hash("z",40,"time",1f));
		GameObject.Find("drop").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find ("drop_s").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("drop").transform.parent = GameObject.Find ("scenery1").transform;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo (GameObject.Find ("soap"),iTween.Hash("z",0,"time",1f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo (GameObject.Find ("soap"),iTween.Hash("x",8f,"time",1f));
		iTween.MoveTo(GameObject.Find ("spunch"),iTween.Hash("x",3.29f,"y",-1.97f,"time",1f));
		GameObject.Find ("spunch").GetComponent<BoxCollider>().enabled=true;
		iTween.MoveTo (GameObject.Find ("hand"),iTween.Hash("x",3.72f,"y",-0.55f,"time",1f));
		GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
	}
	/// <summary>
	/// A plain method wrapper, so outside callers can start the coroutine by name.
	/// </summary>
	public void callsoap()
	{
		StartCoroutine("soapwash");
	}

	/// <summary>
	/// Disables the shower button first so a second tap cannot restart the water. Setting r_shower
	/// starts Update's fade.
	/// </summary>
	public void moveshower()
	{
		GameObject.Find ("shower").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("water").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("shower_s").GetComponent<AudioSource>().Play ();
		GameManager.Instance.r_shower=true;
	}


	/// <summary>
	/// "unlock" goes up only when the finished level equals it, meaning the highest unlocked level
	/// was just cleared. For example, level 2 with unlock 2 sets unlock to 3, while replaying level
	/// 1 with unlock 3 leaves it alone.
	/// </summary>
	IEnumerator nextbutton()
	{
		GameObject.Find ("click_n").GetComponent<AudioSource>().Play ();
		yield return new WaitForSeconds(0.2f);
		if (PlayerPrefs.GetInt("level")==PlayerPrefs.GetInt("unlock")) 
		{
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("unlock")+1);
		}
		GameManager.Instance.bLoader=true;
		Adds.ShowAdmobInterstitialAd();
		gameObject.transform.GetChild(1).gameObject.SetActive (true);
	}
	/// <summary>
	/// Opens the cupboard window. The later-step buttons are disabled and the nuts hidden so the
	/// steps have to run in order, and s_uncrct pulses as the first prompt.
	/// </summary>
	public void cpbrd_btn()
	{
		clk.Play ();
		windo.SetActive (true);
		iTween.MoveTo (GameObject.Find ("hand"),iTween.Hash("x",8f,"y",0.67f,"time",1f));
		GameObject.Find ("cpbord").GetComponent<tk2dButton>().enabled=false;
		bnail.GetComponent<tk2dButton>().enabled=false;
		bhamer.GetComponent<tk2dButton>().enabled=false;
		nt1.GetComponent<MeshRenderer>().enabled=false;
		nt2.GetComponent<MeshRenderer>().enabled=false;
		iTween.ScaleTo(GameObject.Find ("s_uncrct"),iTween.Hash("scale",new Vector3 (1.2f,1.2f,1f),"time",1f,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Stops the s_uncrct pulse by scaling it to 1, swaps the "cpbrd" sprite (a different object
	/// name from "cpbord"), and enables the nail button.
	/// </summary>
	public void stick_btn()
	{
		clk.Play ();
		iTween.ScaleTo(GameObject.Find ("s_uncrct"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",1f));
		GameObject.Find ("cpbrd").GetComponent<tk2dSprite>().SetSprite("uncorrect-box");
		GameObject.Find ("s_uncrct").GetComponent<MeshRenderer>().enabled=false;
		str.Play ();
		psnd.Play ();
		bnail.GetComponent<tk2dButton>().enabled=true;
		iTween.ScaleTo(GameObject.Find ("b_nail"),iTween.Hash("scale",new Vector3 (1.2f,1.2f,1f),"time",1f,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Shows both nuts, disables its own button and hands the prompt over to the hammer button.
	/// </summary>
	public void nut_btn()
	{
		clk.Play ();
		iTween.ScaleTo(GameObject.Find ("b_nail"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",1f));
		nt1.GetComponent<MeshRenderer>().enabled=true;
		nt2.GetComponent<MeshRenderer>().enabled=true;
		bnail.GetComponent<tk2dButton>().enabled=false;
		str.Play ();
		psnd.Play ();
		iTween.ScaleTo(GameObject.Find ("b_hammer"),iTween.Hash("scale",new Vector3 (1.2f,1.2f,1f),"time",1f,"looptype",iTween.LoopType.pingPong));
		bhamer.GetComponent<tk2dButton>().enabled=true;
	}
	public void hammer_btn()
	{
		clk.Play ();
		iTween.ScaleTo(GameObject.Find ("b_hammer"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",1f));
		// When the move finishes, iTween calls draghammer by name on this gameObject.
		iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",2.98f,"y",-0.46f,"time",1f,"oncomplete","draghammer","OnCompleteTarget",gameObject));
		bhamer.GetComponent<tk2dButton>().enabled=false;
	}
	/// <summary>
	/// The hammer becomes draggable 0.2 s after its move ends.
	/// </summary>
	IEnumerator draghammer()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("hammer").AddComponent<Drag3>();
	}


	/// <summary>
	/// About 13 s in total: 4 s of hammering sound, a 1 s pause, a move to (-0.17, -1.18), 4.5 s of
	/// rocking, then the hammer exits. After that the cupboard sprite changes, the window closes
	/// 1.2 s later, and "next" slides in 1.6 s after that.
	/// </summary>
	IEnumerator hammerwork()
	{
		hsnd.Play ();
		yield return new WaitForSeconds(4f);
		// iTween.Stop cancels every tween on the hammer, including any started elsewhere.
		iTween.Stop (GameObject.Find ("hammer"));
		hsnd.Stop();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo (GameObject.Find ("hammer"),iTween.Hash("x",-0.17f,"y",-1.18f,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		// This pingPong loop keeps going until the Stop that follows the 4.5 s wait.
		iTween.RotateTo (GameObject.Find ("hammer"),iTween.Hash("z",30f,"looptype",iTween.LoopType.pingPong));
		hsnd.Play ();
		yield return new WaitForSeconds(4.5f);
		iTween.Stop(GameObject.Find ("hammer"));
		hsnd.Stop ();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find ("hammer"),iTween.Hash("x",-8f));
		str.Play ();
		psnd.Play ();
		GameObject.Find ("cpbord").GetComponent<tk2dSprite>().SetSprite("correct-cupboard");
		yield return new WaitForSeconds(1.2f);
		windo.SetActive(false);
		GameObject.Find ("flower").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1.6f);
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",2.84f,"y",-1.64f));
	}
	public void hammercall()
	{
		StartCoroutine("hammerwork");
	}

	/// <summary>
	/// Pops the text in with a bounce, then pulses it. After 2 s it shrinks to zero and the sound
	/// stops. doorwork starts this coroutine.
	/// </summary>
	IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find ("text"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",1f,"easetype",iTween.EaseType.easeInBounce));
		d_sond.Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find ("text"),iTween.Hash("scale",new Vector3(0.9f,1.2f,1f),"looptype",iTween.LoopType.pingPong));		
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo(GameObject.Find ("text"),iTween.Hash("scale",new Vector3(0f,0f,1f)));
		d_sond.Stop ();
	}
	/// <summary>
	/// Disables the c_window button so the door cannot be triggered twice. The sprite swaps after
	/// 0.2 s, and 2.5 s later dor is deactivated and textwork begins.
	/// </summary>
	IEnumerator doorwork()
	{
		sdor.Play ();
		GameObject.Find ("c_window").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find ("hand1"),iTween.Hash("scale",new Vector3(1f,1f,1f)));
		iTween.MoveTo(GameObject.Find ("hand1"),iTween.Hash("x",8f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find ("c_window").GetComponent<tk2dSprite>().SetSprite("open-door");
		yield return new WaitForSeconds(2.5f);
		dor.SetActive(false);		
		StartCoroutine ("textwork");
	}
}
