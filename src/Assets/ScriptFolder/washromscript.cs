/*
 * Runs a bathroom cleaning and repair scene: Start hides or locks most props and then makes the
 * wash items draggable one after another. Public methods started from buttons or other scripts set
 * GameManager's m_shower or f_shower flags, and Update fades the dirt and bubble sprites a little
 * each frame while a flag is set. When every tracked sprite has faded out, Update plays the reward
 * effects and brings in the next step, first the crack button and later the next button. The
 * mirror repair runs as a fixed chain in which each button handler stops its own pulsing hint and
 * enables and pulses the next button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class washromscript : MonoBehaviour {
	
	/// <summary>
	/// Scene objects set in the Inspector; windo is the repair panel that crack_btn shows and
	/// hamerwork hides, and bcrck stays disabled until the mirror wash in Update finishes.
	/// </summary>
	public GameObject windo,bcrck,bnail,bnut,bmiror,bhamer,bscrew,dor;
	
	
	public AudioSource d_sond,clk,psnd,dclk,hsnd,scsnd;

	/// <summary>
	/// Particle burst played on each completed repair step in miror_btn, nut_btn and nail_btn.
	/// </summary>
	public ParticleSystem str;
	

	
	
	
	// Use this for initialization
	void Start () {
		
		// A stored "load" of 1 makes Update leave the scene, so it is reset here to stop a
		// leftover value from quitting at once.
		PlayerPrefs.SetInt("load",0);

		// The child at index 1 stays hidden until nextbutton shows it, so reordering this object's
		// children changes what appears.
		transform.GetChild(1).gameObject.SetActive(false);

		// Pingpong looping makes hand1 pulse with no end until doorwork scales it back to 1.
		iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash("scale", new Vector3(0.9f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		// Props start hidden or without colliders so they can't be picked up before their step;
		// later methods turn each one back on.
		GameObject.Find("citem").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("citem1").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("item").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("item1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("shower").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("powder").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("shower1").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("brush").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("pdrop").GetComponent<MeshRenderer>().enabled = false;
		// Started by name, so renaming dragitems breaks this call without a compile error.
		StartCoroutine("dragitems");

		// Bubble sprites start fully transparent; Update then only lowers alpha, and the
		// completion checks need alpha at or below 0.
		GameObject.Find("buble").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("buble1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Sorting order 30 draws these particle renderers above the lower-ordered scene sprites.
		GameObject.Find("water").GetComponent<Renderer>().sortingOrder = 30;
		GameObject.Find("swater").GetComponent<Renderer>().sortingOrder = 30;
		GameManager.Instance.m_shower = false;
		GameManager.Instance.f_shower = false;


		for(int ps=1;ps<=6;ps++){
			GameObject.Find("pbuble"+ps).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}

		// The 2.5 second delay holds the hint hand still while the items come in before it moves
		// to the first target.
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-2.4f,"y",-1.09f, "time",1f, "delay", 2.5f));


		GameObject.Find("star").GetComponent<Renderer>().sortingOrder = 30;
		GameObject.Find("flower").GetComponent<Renderer>().sortingOrder = 30;

		// The crack button stays locked until the mirror wash in Update finishes.
		bcrck.GetComponent<tk2dButton>().enabled=false;
		windo.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		// Escape returns to the selection scene on any frame, whatever step is running.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("selectionscene");
		}
		if(PlayerPrefs.GetInt("load") == 1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("selectionscene");
		}
		

		// Each frame lowers alpha by 0.005 and resets RGB to white, so a sprite at alpha 1 takes
		// about 200 frames to fade (about 3.3 seconds at 60 fps).
		if(GameManager.Instance.m_shower){
			GameObject.Find("mdirt").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("mdirt").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("mstains").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("mstains").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("buble").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("buble").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("buble1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("buble1").GetComponent<tk2dSprite>().color.a - 0.005f);

			// The nested checks together require all four sprites to reach alpha 0 or below before
			// the wash counts as done.
			if(GameObject.Find("buble").GetComponent<tk2dSprite>().color.a <= 0){

				if(GameObject.Find("buble1").GetComponent<tk2dSprite>().color.a <= 0){
					if(GameObject.Find("mdirt").GetComponent<tk2dSprite>().color.a <= 0){
						if(GameObject.Find("mstains").GetComponent<tk2dSprite>().color.a <= 0){
							GameObject.Find("star").GetComponent<ParticleSystem>().Play();
							GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
							GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
							GameObject.Find("shower_s").GetComponent<AudioSource>().Stop();
							iTween.MoveTo(GameObject.Find("shower"),iTween.Hash("x",-10f,"time",1f));
							iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-2.25f,"y",1.62f,"time",1f));
							iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"looptype",iTween.LoopType.pingPong));
							// Completing the mirror wash is the only point here that enables the
							// crack button, which opens the repair chain.
							bcrck.GetComponent<tk2dButton>().enabled=true;
							// Clearing the flag stops the fading and makes this completion block
							// run only once.
							GameManager.Instance.m_shower = false;
						}
					}
				}


			}

		}

		// Same per-frame fade as the mirror wash, but over nine sprites, all of which must reach
		// alpha 0 or below.
		if(GameManager.Instance.f_shower){
			GameObject.Find("tdirt").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("tdirt").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("tdust").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("tdust").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("fdirt").GetComponent<tk2dSprite>().color = new Color(1,1,1, GameObject.Find("fdirt").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color.a - 0.005f);
			GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color.a - 0.005f);
			if(GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color.a <= 0){
				if(GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color.a <= 0){
					if(GameObject.Find("tdirt").GetComponent<tk2dSprite>().color.a <= 0){
						if(GameObject.Find("tdust").GetComponent<tk2dSprite>().color.a <= 0){
							if(GameObject.Find("fdirt").GetComponent<tk2dSprite>().color.a <= 0){
								if(GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color.a <= 0){
									if(GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color.a <= 0){
										if(GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color.a <= 0){
											if(GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color.a <= 0){
												GameObject.Find("star").GetComponent<ParticleSystem>().Play();
												Debug.Log("sound");
												GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
												GameObject.Find("swater").GetComponent<ParticleSystem>().Stop();
												GameObject.Find("shower_s").GetComponent<AudioSource>().Stop();
												// The shower slides off screen to x 8, the same
												// off-screen x used for finished tools elsewhere in
												// this class.
												iTween.MoveTo(GameObject.Find("shower1"),iTween.Hash("x",8f,"time",1f));
												GameManager.Instance.f_shower = false;
												GameObject.Find("flower").GetComponent<ParticleSystem>().Play();
												GameObject.Find("s_complete").GetComponent<AudioSource>().Play();

												// Moving the next button on screen is the last step
												// of the washing flow.
												iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.94f,"y",-2.32f,"time",1f));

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
	/// <summary>
	/// Adds Drag4 to each item 0.2 seconds apart, so all seven are draggable about 1.4 seconds
	/// after Start; only item's collider is turned on here, and the others rely on later steps.
	/// </summary>
	IEnumerator dragitems(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("item").AddComponent<Drag4>();
		GameObject.Find("item").GetComponent<BoxCollider>().enabled = true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("item1").AddComponent<Drag4>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("soap").AddComponent<Drag4>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("spunch").AddComponent<Drag4>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("powder").AddComponent<Drag4>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("brush").AddComponent<Drag4>();
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("shower1").AddComponent<Drag4>();

	}

	/// <summary>
	/// Soap step: tip the soap, show the drop, then move it under mdirt so it follows that sprite's
	/// transform, clear the soap and guide the hint hand and sponge to the next step.
	/// </summary>
	IEnumerator soapwork(){
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("soap"),iTween.Hash("z",40f,"time",1f));
		GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		// Reparenting after the 0.5 second wait lets the drop appear first and then stay on the
		// dirt.
		GameObject.Find("drop").transform.parent = GameObject.Find("mdirt").transform;
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",8f,"time",1f));
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",3.94f,"y",-1.23f,"time",1f));

		iTween.MoveTo(GameObject.Find("spunch"),iTween.Hash("x", 3.38f,"y",-2.05f,"time",1f));
	}
	/// <summary>
	/// Entry point for other objects; the coroutine is started by name.
	/// </summary>
	public void callsoap(){
		StartCoroutine("soapwork");
	}

	/// <summary>
	/// Starts the mirror wash: water particles and sound begin, the shower button is locked against
	/// repeat presses, and m_shower turns on the fade in Update.
	/// </summary>
	public void playshower(){
		iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("scale",new Vector3(1,1,1),"time",1f));
	
		GameObject.Find("water").GetComponent<ParticleSystem>().Play();
		GameObject.Find("shower_s").GetComponent<AudioSource>().Play();

		GameObject.Find("shower").GetComponent<tk2dButton>().enabled = false;


		GameManager.Instance.m_shower = true;

	}

	/// <summary>
	/// Mirrors soapwork for the powder: the drop is reparented to tdirt and the brush gets its
	/// collider back, since Start turned it off.
	/// </summary>
	IEnumerator powderwork(){
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("powder"),iTween.Hash("z",40f,"time",1f));
		GameObject.Find("pdrop").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("drop_s").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("pdrop").transform.parent = GameObject.Find("tdirt").transform;
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("powder"),iTween.Hash("x",8f,"time",1f));
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x", 2.38f,"y",-2.46f,"time",1f));
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",3.26f,"y",-1.15f,"time",1f));
		
		GameObject.Find("brush").GetComponent<BoxCollider>().enabled = true;
	}
	public void callpowder(){
		StartCoroutine("powderwork");
	}

	/// <summary>
	/// Starts the second wash: the button is disabled and slid away, shower1 is brought in with its
	/// collider on, and f_shower turns on the nine-sprite fade in Update.
	/// </summary>
	public void b_shower(){
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
		GameObject.Find("bshower").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("bshower"),iTween.Hash("x",8f,"time",1f));
		iTween.MoveTo(GameObject.Find("shower1"),iTween.Hash("x",2.82f,"y",-1.96f,"time",1f));
		GameObject.Find("shower1").GetComponent<BoxCollider>().enabled = true;
		GameManager.Instance.f_shower = true;
	}
	/// <summary>
	/// Ends the level by stopping the click sound, raising the unlock count and showing child 1.
	/// </summary>
	IEnumerator nextbutton(){
		GameObject.Find("click_n").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.2f);

		// Unlock only grows when the finished level is the highest one open: level 3 with unlock 3
		// gives unlock 4, while replaying level 2 with unlock 3 leaves it at 3.
		if(PlayerPrefs.GetInt("level") == PlayerPrefs.GetInt("unlock"))
		{
			PlayerPrefs.SetInt("unlock",PlayerPrefs.GetInt("unlock") + 1);
		}
		
		GameManager.Instance.bLoader = true;
		transform.GetChild(1).gameObject.SetActive(true);
		
	}

	/// <summary>
	/// Opens the repair panel and resets the chain: the nut and nail pieces are hidden, every later
	/// button is disabled and only the mirror button gets the pulsing hint.
	/// </summary>
	public void crack_btn()
	{
		clk.Play();
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8f,"y",1.62f,"time",1f));

		iTween.ScaleTo(GameObject.Find("hand"),iTween.Hash("scale",new Vector3(1,1,1)));
		windo.SetActive(true);
		bcrck.GetComponent<tk2dButton>().enabled=false;

		// Scaling back to (1,1,1) returns the button to normal size after its pulsing hint.
		iTween.ScaleTo(bcrck,iTween.Hash("scale",new Vector3(1,1,1)));
		for(int cs=1;cs<=4;cs++)
		{
			GameObject.Find("nut"+cs).GetComponent<MeshRenderer>().enabled = false;
		}

		iTween.ScaleTo(bmiror,iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		bnut.GetComponent<tk2dButton>().enabled=false;
		bnail.GetComponent<tk2dButton>().enabled=false;
		bhamer.GetComponent<tk2dButton>().enabled=false;
		bscrew.GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("nail1").GetComponent<MeshRenderer>().enabled= false;

	}
	/// <summary>
	/// First repair step: hides both crack meshes, plays the success effects and passes the pulsing
	/// hint and enabled state to the nut button.
	/// </summary>
	public void miror_btn()
	{
		clk.Play();

		iTween.ScaleTo(bmiror,iTween.Hash("scale",new Vector3(1,1,1)));
		GameObject.Find("m_crack").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("crack").GetComponent<MeshRenderer>().enabled = false;
		psnd.Play();	
		str.Play();
		bmiror.GetComponent<tk2dButton>().enabled=false;

		iTween.ScaleTo(bnut,iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		bnut.GetComponent<tk2dButton>().enabled=true;
		
		
		
		
	}
	/// <summary>
	/// Shows all four nuts and passes the hint on to the screw button.
	/// </summary>
	public void nut_btn()
	{
		clk.Play();
		for(int cs=1;cs<=4;cs++)
		{
			GameObject.Find("nut"+cs).GetComponent<MeshRenderer>().enabled=true;
		}
		psnd.Play();	
		str.Play();
		iTween.ScaleTo(bnut,iTween.Hash("scale",new Vector3(1,1,1)));
		bnut.GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(bscrew,iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		bscrew.GetComponent<tk2dButton>().enabled=true;
		
		

		
	}
	/// <summary>
	/// Only moves the screw to its start point and locks its button; screwwork is not started from
	/// this method.
	/// </summary>
	public void screw_btn()
	{
		clk.Play();
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",3.07f,"y",0.07f,"time",1f));
		
		iTween.ScaleTo(bscrew,iTween.Hash("scale",new Vector3(1,1,1)));
		bscrew.GetComponent<tk2dButton>().enabled=false;
		

		
	}
	/// <summary>
	/// Turns the four nuts in the order 4, 3, 1, 2; each turn moves the screw over 0.5 s, waits 0.3
	/// s, then shakes the screw and spins the nut for 2.5 s.
	/// </summary>
	IEnumerator screwwork()
	{
		
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",2.17f,"y",-0.79f,"time",0.5f));
		GameObject.Find("screw").GetComponent<tk2dButton>().enabled=false;
		yield return new WaitForSeconds(0.3f);
		scsnd.Play();
		// These tweens loop with no end, so the explicit iTween.Stop calls after each 2.5 second
		// wait are what end them.
		iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("nut4"),iTween.Hash("z",45f,"looptype",iTween.LoopType.loop));
		
		yield return new WaitForSeconds(2.5f);
		scsnd.Stop();
		iTween.Stop(GameObject.Find("screw"));
		iTween.Stop(GameObject.Find("nut4"));	
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",1f,"y",-0.81f,"time",0.5f));
		yield return new WaitForSeconds(0.3f);
		scsnd.Play();
		iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
		
		iTween.RotateTo(GameObject.Find("nut3"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds(2.5f);
		scsnd.Stop();
		iTween.Stop(GameObject.Find("screw"));
		iTween.Stop(GameObject.Find("nut3"));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",0.97f,"y",0.61f,"time",0.5f));
		yield return new WaitForSeconds(0.3f);
		scsnd.Play();
		iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
		
		iTween.RotateTo(GameObject.Find("nut1"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds(2.5f);
		scsnd.Stop();
		iTween.Stop(GameObject.Find("screw"));
		iTween.Stop(GameObject.Find("nut1"));
		yield return new WaitForSeconds(0.7f);
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",2.14f,"y",0.77f,"time",0.5f));
		yield return new WaitForSeconds(0.3f);
		scsnd.Play();
		iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
		
		iTween.RotateTo(GameObject.Find("nut2"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds(2.5f);
		scsnd.Stop();
		iTween.Stop(GameObject.Find("screw"));
		iTween.Stop(GameObject.Find("nut2"));
		// The pauses after each nut add up to 0.7 × 3 + 1.2, so the whole routine takes about 14.5
		// seconds before the nail button is enabled.
		yield return new WaitForSeconds(1.2f);
		
		iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",8f));



		// The nail button is found by name here, not through the bnail field.
		iTween.ScaleTo(GameObject.Find("b_nail"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1f,"looptype",iTween.LoopType.pingPong));

		GameObject.Find("b_nail").GetComponent<tk2dButton>().enabled=true;
		
	}
	/// <summary>
	/// Shows the nail mesh hidden by crack_btn and passes the hint on to the hammer button.
	/// </summary>
	public void nail_btn()
	{
		clk.Play();
		GameObject.Find("nail1").GetComponent<MeshRenderer>().enabled= true;
		psnd.Play();	
		str.Play();
		iTween.ScaleTo(GameObject.Find("b_nail"),iTween.Hash("scale",new Vector3(1,1,1),"time",1f));
		GameObject.Find("b_nail").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(bhamer,iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		bhamer.GetComponent<tk2dButton>().enabled=true;
		
		
		
	}
	/// <summary>
	/// When the move ends, iTween calls draghammer by name on this object, so renaming that method
	/// breaks the handoff.
	/// </summary>
	public void hamer_btn()
	{
		clk.Play();

		iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",3.07f,"y",0.07f,"time",1f,"oncomplete","draghammer","OnCompleteTarget",gameObject));
		bhamer.GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(bhamer,iTween.Hash("scale",new Vector3(1,1,1),"time",1f));
		


	}
	/// <summary>
	/// The 0.2 second wait after the move finishes comes before the hammer gets Drag4 and can be
	/// dragged.
	/// </summary>
	IEnumerator draghammer(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("hammer").AddComponent<Drag4>();
	}
	/// <summary>
	/// Swings the hammer for 3 seconds, resets its angle, moves it off screen and about 2.2 seconds
	/// later hides the repair panel.
	/// </summary>
	IEnumerator hamerwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("hammer"),iTween.Hash("z",30f,"time",0.5f,"looptype",iTween.LoopType.pingPong));
		hsnd.Play();
		yield return new WaitForSeconds(3);

		iTween.RotateTo(GameObject.Find("hammer"),iTween.Hash("z",0f));
		hsnd.Stop();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",8f));
		yield return new WaitForSeconds(1.2f);
		windo.SetActive(false);

	}
	public void hammercall(){
		StartCoroutine("hamerwork");
	}
	/// <summary>
	/// Pops the text in with a bounce, pulses it while d_sond plays and after about 2.4 seconds
	/// scales it to zero width and height.
	/// </summary>
	IEnumerator textwork()
	{
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(1,1,1),"time",1f,"easetype",iTween.EaseType.easeInBounce));
		d_sond.Play();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(0.9f,1.2f,1),"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(0,0,1)));
		d_sond.Stop();
	}
	/// <summary>
	/// Locks the window button, sends the hint hand away, swaps to the "open-door" sprite, then
	/// after 2.5 seconds hides dor and starts textwork by name.
	/// </summary>
	IEnumerator doorwork()
	{

		dclk.Play();
		GameObject.Find("c_window").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash("scale",new Vector3(1,1,1)));
		iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",8f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("c_window").GetComponent<tk2dSprite>().SetSprite("open-door");
		
		yield return new WaitForSeconds(2.5f);
		dor.SetActive(false);
		StartCoroutine("textwork");
		
	}



}
