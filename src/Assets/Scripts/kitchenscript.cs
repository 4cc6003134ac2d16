/*
 * Runs a kitchen scene made of timed sequences: cleaning five items (cup, kettle, juicer, pan,
 * spoon), a soap-and-sponge step, a mirror, nail and screw repair that reveals a next button, and
 * a door that opens onto a text pop-up. Start resets the shared GameManager flags and hides or
 * disables scene objects, and the s_items coroutine then gives the items Drag components one at a
 * time. Update polls GameManager flags each frame. While an item's flag is set it fades that
 * item's sprites, and when they are gone it stops the water, plays effects and re-enables the
 * item's collider. Public methods start the coroutines or advance a chain of tk2dButtons that are
 * switched on one after another. Objects are found by name on each call, so scene object names
 * must match these strings.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class kitchenscript : MonoBehaviour {
/// <summary>
/// None of these are assigned here, so they must be set before use; bmiror, bnail and bscrew carry
/// the tk2dButtons enabled in turn (mirror, nail, screw), and wndo is the panel shown by
/// crack_button and hidden at the end of screwwork.
/// </summary>
public GameObject bmiror,miror,bnail,bscrew,wndo,cmiror,dor;
/// <summary>
/// clk is the click each button handler plays, psnd goes with the str burst, scsnd runs while the
/// screw turns a nut, d_sond plays during textwork and sdor when the door opens.
/// </summary>
public AudioSource d_sond,sdor,clk,psnd,hsnd,scsnd;
public ParticleSystem str;

	// Use this for initialization
	void Start () {
			
			// Clearing "load" keeps Update from jumping straight to fridgescene on a value left
			// from an earlier run.
			PlayerPrefs.SetInt("load",0);
			// Child 1 stays hidden until nextbutton activates it.
			transform.gameObject.transform.GetChild(1).gameObject.SetActive(false);

			GameManager.Instance.kitchn=0;
			GameManager.Instance.sop=false;


	// Of the five b-flags only b_cup starts false, so with these values dropwork's per-item branch
	// runs for the cup alone until Update sets b_cup.
	GameManager.Instance.scup=true;
	GameManager.Instance.b_cup=false;
	GameManager.Instance.soapcup=true;
	GameManager.Instance.spunchcup=true;

	GameManager.Instance.cket=false;
	GameManager.Instance.sket=true;
	GameManager.Instance.bket=true;
	GameManager.Instance.spunchket=false;
	GameManager.Instance.soapket=false;

	GameManager.Instance.sjuicer=true;
	GameManager.Instance.bjuicer=true;
	GameManager.Instance.spunchjuice=false;
	GameManager.Instance.soapjuice=false;
	GameManager.Instance.cjuice=false;

	GameManager.Instance.span=true;
	GameManager.Instance.b_pan=true;
	GameManager.Instance.spunchpan=false;
	GameManager.Instance.soappan=false;
	GameManager.Instance.cpan=false;

	GameManager.Instance.sspoon=true;
	GameManager.Instance.b_spoon=true;
	GameManager.Instance.spunchspoon=false;
	GameManager.Instance.soapspoon=false;
	GameManager.Instance.cspoon=false;

	// Looping ping-pong pulse on hand1; doorwork scales it back to 1 and moves it away.
	iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));

	GameObject.Find("bkettle").GetComponent<MeshRenderer>().enabled=false;
	GameObject.Find("bpan").GetComponent<MeshRenderer>().enabled=false;
	GameObject.Find("bjuicer").GetComponent<MeshRenderer>().enabled=false;
	GameObject.Find("bspoon").GetComponent<MeshRenderer>().enabled=false;
	GameObject.Find("bcup").GetComponent<MeshRenderer>().enabled=false;

	// The s_ sprites start at alpha 0, so in Update the s_ check passes at once and completion
	// waits on the matching d_ sprite.
	GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, 0.0f);
	GameObject.Find("s_pan").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, 0.0f);
	GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, 0.0f);
	GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, 0.0f);
	GameObject.Find("s_cup").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, 0.0f);

	// All item colliders start off; s_items turns on only the cup's, and Update turns each item's
	// back on when its fade finishes.
	GameObject.Find("cup").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("soap").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("drop").GetComponent<MeshRenderer>().enabled=false;
	GameObject.Find("spunch").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("kettle").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("juicer").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("pan").GetComponent<BoxCollider>().enabled=false;
	GameObject.Find("spoon").GetComponent<BoxCollider>().enabled=false;


	// Started by name, so renaming the coroutine breaks this call without a compile error.
	StartCoroutine("s_items");

	GameObject.Find("water").GetComponent<Renderer>().sortingOrder=17;
	GameObject.Find("star").GetComponent<Renderer>().sortingOrder=17;
	GameObject.Find("star1").GetComponent<Renderer>().sortingOrder=17;
	GameObject.Find("flower").GetComponent<Renderer>().sortingOrder=17;


// With the 3 s delay the hand starts moving after s_items has run through its 1.1 s of waits.
iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-1.76f,"y",0.67f,"time",1f,"delay",3f));

wndo.SetActive(false);

// Only bmiror's button starts enabled, so the repair chain begins with crack_miror.
GameObject.Find("crack").GetComponent<tk2dButton>().enabled=false;
bmiror.GetComponent<tk2dButton>().enabled=true;
bscrew.GetComponent<tk2dButton>().enabled=false;
bnail.GetComponent<tk2dButton>().enabled=false;


}

// Update is called once per frame
void Update () {
	// GetKey is true on every frame the key is held, so LoadLevel can be requested on several
	// frames.
	if(Input.GetKey(KeyCode.Escape)){
Application.LoadLevel("selectionscene");

	}
		// "load" is reset before loading so it does not trigger again later.
		if(PlayerPrefs.GetInt("load")==1){

			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("fridgescene");

		}

	// The cup is keyed on sop rather than a c-prefixed flag. Each frame takes 0.005 off both
	// sprites' alpha, so a d_cup at alpha 1 needs about 200 frames and the fade time depends on
	// frame rate. The Color is rebuilt with RGB 1,1,1, so any tint on these sprites becomes white.
	if(GameManager.Instance.sop){

Debug.Log("cup1");
GameObject.Find("s_cup").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("s_cup").GetComponent<tk2dSprite>().color.a - 0.005f);
GameObject.Find("d_cup").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("d_cup").GetComponent<tk2dSprite>().color.a - 0.005f);
// The nested check completes only once both sprites are at or below zero; until then alpha keeps
// falling each frame.
if(GameObject.Find("s_cup").GetComponent<tk2dSprite>().color.a<=0)
{
	if(GameObject.Find("d_cup").GetComponent<tk2dSprite>().color.a<=0)
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("tapwater").GetComponent<AudioSource>().Stop();
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle").GetComponent<AudioSource>().Play();

		iTween.RotateTo(GameObject.Find("tap1"),iTween.Hash("z",0f,"time",1f));
		GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;

		// Clearing sop ends the per-frame fade so this block runs once; b_cup marks the cup as
		// done.
		GameManager.Instance.sop=false;
		GameManager.Instance.b_cup=true;


		// Only the cup's completion shows the hand and moves it to a new spot; the other four
		// items finish without touching the hand.
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.32f,"y",.23f,"time",1f));
		GameObject.Find("cup").GetComponent<BoxCollider>().enabled=true;
		}
}

}
// Same fade as the cup, keyed on cket and ending with bket true.
if(GameManager.Instance.cket){

Debug.Log("ket");
GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color.a - 0.005f);
GameObject.Find("d_kettle").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("d_kettle").GetComponent<tk2dSprite>().color.a - 0.005f);
if(GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color.a<=0)
{
	if(GameObject.Find("d_kettle").GetComponent<tk2dSprite>().color.a<=0)
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("tapwater").GetComponent<AudioSource>().Stop();
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle").GetComponent<AudioSource>().Play();

		iTween.RotateTo(GameObject.Find("tap1"),iTween.Hash("z",0f,"time",1f));

		// Clearing cket stops the fade and keeps this completion from repeating next frame.
		GameManager.Instance.cket=false;
		GameManager.Instance.bket=true;


		GameObject.Find("kettle").GetComponent<BoxCollider>().enabled=true;

		}
}

}

// Juicer version, keyed on cjuice and ending with bjuicer true.
if(GameManager.Instance.cjuice){

Debug.Log("juicer");
GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color.a - 0.005f);
GameObject.Find("d_juicer").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("d_juicer").GetComponent<tk2dSprite>().color.a - 0.005f);
if(GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color.a<=0)
{
	if(GameObject.Find("d_juicer").GetComponent<tk2dSprite>().color.a<=0)
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("tapwater").GetComponent<AudioSource>().Stop();
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
GameObject.Find("particle").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("tap1"),iTween.Hash("z",0f,"time",1f));

		GameManager.Instance.cjuice=false;
		GameManager.Instance.bjuicer=true;

		GameObject.Find("juicer").GetComponent<BoxCollider>().enabled=true;

		}
}

}
// Pan version, keyed on cpan and ending with b_pan true.
if(GameManager.Instance.cpan){

Debug.Log("pan");
GameObject.Find("s_pan").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("s_pan").GetComponent<tk2dSprite>().color.a - 0.005f);
GameObject.Find("d_pan").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("d_pan").GetComponent<tk2dSprite>().color.a - 0.005f);
if(GameObject.Find("s_pan").GetComponent<tk2dSprite>().color.a<=0)
{
	if(GameObject.Find("d_pan").GetComponent<tk2dSprite>().color.a<=0)
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("tapwater").GetComponent<AudioSource>().Stop();
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
GameObject.Find("particle").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("tap1"),iTween.Hash("z",0f,"time",1f));

		GameManager.Instance.cpan=false;
		GameManager.Instance.b_pan=true;

		GameObject.Find("pan").GetComponent<BoxCollider>().enabled=true;
		}
}

}

// Spoon version, keyed on cspoon and ending with b_spoon true.
if(GameManager.Instance.cspoon){

Debug.Log("spoon");
GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color.a - 0.005f);
GameObject.Find("d_spoon").GetComponent<tk2dSprite>().color=new Color (1, 1, 1, GameObject.Find("d_spoon").GetComponent<tk2dSprite>().color.a - 0.005f);
if(GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color.a<=0)
{
	if(GameObject.Find("d_spoon").GetComponent<tk2dSprite>().color.a<=0)
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("tapwater").GetComponent<AudioSource>().Stop();
		GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		GameObject.Find("particle").GetComponent<AudioSource>().Play();

		iTween.RotateTo(GameObject.Find("tap1"),iTween.Hash("z",0f,"time",1f));


		GameManager.Instance.cspoon=false;
		GameManager.Instance.b_spoon=true;

		GameObject.Find("spoon").GetComponent<BoxCollider>().enabled=true;
		}
}

}

}
/// <summary>
/// Staggers the Drag components: cup at 0.2 s, its collider at 0.3 s, then kettle 0.5 s, juicer 0.7
/// s, pan 0.9 s and spoon 1.1 s.
/// </summary>
IEnumerator s_items(){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("cup").AddComponent<Drag>();

	yield return new WaitForSeconds(0.1f);

	// Only the cup's collider is switched on; the other four stay disabled from Start until Update
	// re-enables them.
	GameObject.Find("cup").GetComponent<BoxCollider>().enabled=true;



	yield return new WaitForSeconds(0.2f);

	GameObject.Find("kettle").AddComponent<Drag>();

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("juicer").AddComponent<Drag>();

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("pan").AddComponent<Drag>();

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("spoon").AddComponent<Drag>();
}

/// <summary>
/// Readies the soap: a ping-pong pulse of 0.5 s per swing, the hand moved to it, and its collider
/// on; its Drag is added separately through callsoap.
/// </summary>
public void cups(){
	
	
	iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash("scale",new Vector3(1.1f,1.1f,1),"time",0.5f,"looptype",iTween.LoopType.pingPong));

	iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-3.16f,"y",-.17f,"time",1f));
GameObject.Find("soap").GetComponent<BoxCollider>().enabled=true;
}

IEnumerator soapdrag(){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("soap").AddComponent<Drag>();
}
/// <summary>
/// Starts soapdrag, which adds a Drag to the soap after 0.2 s; each call adds another.
/// </summary>
public void callsoap(){

	StartCoroutine("soapdrag");
}

/// <summary>
/// Soap sequence with about 6.8 s of waits before the sponge is scaled back: tilt the soap, show
/// and place a drop, attach it to the tap, return the soap, then point the hand at the sponge and
/// give it Drag and its collider.
/// </summary>
IEnumerator dropwork(){

	yield return new WaitForSeconds(1);

	// Tilts the soap to z=-40 over 1 s; the next wait lets the tilt finish before the drop
	// appears.
	iTween.RotateTo(GameObject.Find("soap"),iTween.Hash("z",-40f,"time",1f));

	yield return new WaitForSeconds(1);
		GameObject.Find("drop").GetComponent<MeshRenderer>().enabled=true;
	GameObject.Find("drop_s").GetComponent<AudioSource>().Play();

	iTween.ScaleTo(GameObject.Find("soap"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f));

		yield return new WaitForSeconds(1f);
		// The drop moves in its parent's local space; the 1.1 s wait outlasts this 1 s move, so
		// the reparenting below happens after it arrives.
		iTween.MoveTo(GameObject.Find("drop"),iTween.Hash("x",0.95f,"y",0.06f,"islocal",true,"time",1f));
	
		yield return new WaitForSeconds(1.1f);


		// Setting transform.parent keeps the drop's world position, so from here it follows the
		// tap instead of its old parent.
		GameObject.Find("drop").transform.parent=GameObject.Find("tap").transform;

		iTween.RotateTo(GameObject.Find("soap"),iTween.Hash("z",0f,"time",1f));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",-4.26,"y",-1f,"time",1f));

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-3.67,"y",-1.18f,"time",1f));

// The sponge pulses while the hand points at it; after 1 s it gets Drag, 0.1 s later its collider,
// and 1 s after that it is scaled back to 1.
iTween.ScaleTo(GameObject.Find("spunch"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",1f,"looptype",iTween.LoopType.pingPong));
yield return new WaitForSeconds(1f);



GameObject.Find("spunch").AddComponent<Drag>();
yield return new WaitForSeconds(0.1f);
GameObject.Find("spunch").GetComponent<BoxCollider>().enabled=true;

yield return new WaitForSeconds(1f);

iTween.ScaleTo(GameObject.Find("spunch"),iTween.Hash("scale",new Vector3(1,1,1f),"time",1f));

	// Each of these five blocks runs only for an item whose b-flag is still false, adding a Drag
	// and disabling that item's collider, and each costs 0.3 s of waits.
	if(!GameManager.Instance.b_cup){

yield return new WaitForSeconds(0.2f);

GameObject.Find("cup").AddComponent<Drag>();

yield return new WaitForSeconds(0.1f);

GameObject.Find("cup").GetComponent<BoxCollider>().enabled=false;

	}


if(!GameManager.Instance.bket){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("kettle").AddComponent<Drag>();

	yield return new WaitForSeconds(0.1f);

	GameObject.Find("kettle").GetComponent<BoxCollider>().enabled=false;

}



if(!GameManager.Instance.bjuicer){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("juicer").AddComponent<Drag>();

	yield return new WaitForSeconds(0.1f);

	GameObject.Find("juicer").GetComponent<BoxCollider>().enabled=false;

}


if(!GameManager.Instance.b_pan){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("pan").AddComponent<Drag>();

	yield return new WaitForSeconds(0.1f);

	GameObject.Find("pan").GetComponent<BoxCollider>().enabled=false;

}


if(!GameManager.Instance.b_spoon){

	yield return new WaitForSeconds(0.2f);

	GameObject.Find("spoon").AddComponent<Drag>();

	yield return new WaitForSeconds(0.1f);

	GameObject.Find("spoon").GetComponent<BoxCollider>().enabled=false;

}



}

	/// <summary>
	/// Starts dropwork by name.
	/// </summary>
	public void soap_work(){
		
		StartCoroutine("dropwork");


		}

		/// <summary>
		/// Plays the click, sets bLoader in GameManager and shows child 1, the object Start hid.
		/// </summary>
		public void nextbutton()
		{

			GameObject.Find("click_n").GetComponent<AudioSource>().Play();
			GameManager.Instance.bLoader=true;
			transform.gameObject.transform.GetChild(1).gameObject.SetActive(true);
		}



		/// <summary>
		/// Opens the repair panel: shows wndo, hides nut1 to nut4, turns off the crack button and
		/// starts b_mirror pulsing.
		/// </summary>
		public void crack_button()
		{
		clk.Play();
		wndo.SetActive(true);
		for(int i=1;i<=4;i++)
		{	
			GameObject.Find("nut"+i).GetComponent<MeshRenderer>().enabled=false;

		}
		GameObject.Find("crack").GetComponent<tk2dButton>().enabled=false;

		iTween.ScaleTo(GameObject.Find("b_mirror"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));		
		}


/// <summary>
/// Mirror step of the button chain: the hand leaves at x=8, b_mirror stops pulsing, crack and
/// cmiror are hidden, the star burst and sound play, and control passes from bmiror's button to
/// bnail's.
/// </summary>
public void crack_miror(){
	clk.Play();

	iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8f,"y",.34f,"time",1f));


	iTween.ScaleTo(GameObject.Find("b_mirror"),iTween.Hash("scale",new Vector3(1f,1f,1f)));	

	GameObject.Find("crack").GetComponent<MeshRenderer>().enabled=false;
	cmiror.GetComponent<MeshRenderer>().enabled=false;



		str.Play();
		psnd.Play();
		bmiror.GetComponent<tk2dButton>().enabled=false;
		bnail.GetComponent<tk2dButton>().enabled=true;
		iTween.ScaleTo(GameObject.Find("b_nail"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));		
}
/// <summary>
/// Nail step: stops b_nail's pulse, shows the four nuts crack_button hid, plays the burst, enables
/// bscrew and starts b_screw pulsing.
/// </summary>
public void nut_btn(){

	clk.Play();


	iTween.ScaleTo(GameObject.Find("b_nail"),iTween.Hash("scale",new Vector3(1f,1f,1f)));	


	for(int i=1;i<=4;i++)
	{	
		GameObject.Find("nut"+i).GetComponent<MeshRenderer>().enabled=true;

	}


	str.Play();
		psnd.Play();
	bscrew.GetComponent<tk2dButton>().enabled=true;
	iTween.ScaleTo(GameObject.Find("b_screw"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));

}



/// <summary>
/// Screw step: slides the screw to (2.62, -0.14) over 1 s, turns off bscrew's button and scales
/// bscrew back to 1.
/// </summary>
public void screw_btn(){

	clk.Play();
	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",2.62f,"y",-0.14f,"time",1f));

	bscrew.GetComponent<tk2dButton>().enabled=false;
	iTween.ScaleTo(bscrew,iTween.Hash("scale",new Vector3(1f,1f,1f)));	


}
/// <summary>
/// Visits nut4, nut3, nut1 and nut2 in that order. At each, the screw moves in 0.5 s, then after
/// 0.3 s the sound, a looping shake and a looping nut rotation run for 2.5 s. The first three nuts
/// take 3.5 s of waits and the last 4.0 s, 14.5 s in all, before the screw leaves and the next
/// button slides in.
/// </summary>
IEnumerator screwwork(){
	

	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",0.33f,"y",-0.82f,"time",0.5f));
	// With the screw's own button off, it cannot be tapped while this runs.
	GameObject.Find("screw").GetComponent<tk2dButton>().enabled=false;

	yield return new WaitForSeconds(0.3f);
scsnd.Play();
	// The shake and rotation loop with no end, so the iTween.Stop calls after the 2.5 s wait are
	// what halt them before the screw moves on.
	iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
	iTween.RotateTo(GameObject.Find("nut4"),iTween.Hash("z",45f,"looptype",iTween.LoopType.loop));
	yield return new WaitForSeconds(2.5f);
scsnd.Stop();
	iTween.Stop(GameObject.Find("screw"));
	iTween.Stop(GameObject.Find("nut4"));
	yield return new WaitForSeconds(0.7f);


	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",-0.34f,"y",-0.77f,"time",0.5f));
	yield return new WaitForSeconds(0.3f);
	scsnd.Play();
	iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
	iTween.RotateTo(GameObject.Find("nut3"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
	yield return new WaitForSeconds(2.5f);
	scsnd.Stop();
	iTween.Stop(GameObject.Find("screw"));
	iTween.Stop(GameObject.Find("nut3"));
	yield return new WaitForSeconds(0.7f);

	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",-0.33f,"y",-0.14f,"time",0.5f));
	yield return new WaitForSeconds(0.3f);
	scsnd.Play();
	iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
	iTween.RotateTo(GameObject.Find("nut1"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
	yield return new WaitForSeconds(2.5f);
	scsnd.Stop();
	iTween.Stop(GameObject.Find("screw"));
	iTween.Stop(GameObject.Find("nut1"));
	yield return new WaitForSeconds(0.7f);


	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",0.3f,"y",-0.1f,"time",0.5f));
	yield return new WaitForSeconds(0.3f);
	scsnd.Play();
	iTween.ShakeRotation(GameObject.Find("screw"),iTween.Hash("amount",new Vector3(2,2,2),"looptype",iTween.LoopType.loop));
	iTween.RotateTo(GameObject.Find("nut2"),iTween.Hash("z",45f,"looptype",iTween.LoopType.pingPong));
	yield return new WaitForSeconds(2.5f);
	scsnd.Stop();
	iTween.Stop(GameObject.Find("screw"));
	iTween.Stop(GameObject.Find("nut2"));
	yield return new WaitForSeconds(1.2f);

	// Sends the screw off screen at x=8, hides the panel, and slides the next button to (3.55,
	// -2.69) after a 0.4 s delay, with flowers and a completion sound.
	iTween.MoveTo(GameObject.Find("screw"),iTween.Hash("x",8f));

	wndo.SetActive(false);

	iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.55f,"y",-2.69f,"time",1f,"delay",0.4f));
	GameObject.Find("flower").GetComponent<ParticleSystem>().Play();
GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
}
 /// <summary>
 /// Pops the text in over 1 s with a bounce, starts a (0.9, 1.2) squash pulse 0.2 s later, then
 /// after 2 s scales it to zero and stops d_sond; 2.4 s of waits in all.
 /// </summary>
 IEnumerator textwork(){

	yield return new WaitForSeconds(0.2f);

	iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",1f,"easetype",iTween.EaseType.easeInBounce));

d_sond.Play();

	yield return new WaitForSeconds(0.2f);

	iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(0.9f,1.2f,1f),"looptype",iTween.LoopType.pingPong));

	yield return new WaitForSeconds(2);

	iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("scale",new Vector3(0f,0f,1f)));

	d_sond.Stop();

}
/// <summary>
/// Door sequence: plays the door sound, disables the c_window button so it cannot start again,
/// stops hand1's pulse and sends it off screen.
/// </summary>
IEnumerator doorwork(){
	

	sdor.Play();
GameObject.Find("c_window").GetComponent<tk2dButton>().enabled=false;
	iTween.ScaleTo(GameObject.Find("hand1"),iTween.Hash("scale",new Vector3(1f,1f,1f)));
iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",8f));

	yield return new WaitForSeconds(0.2f);

	// SetSprite swaps by name, so "open-door" must exist in this sprite's collection.
	GameObject.Find("c_window").GetComponent<tk2dSprite>().SetSprite("open-door");
	
	yield return new WaitForSeconds(2.5f);

	// After 2.7 s in total, hides dor and starts textwork by name.
	dor.SetActive(false);
	StartCoroutine("textwork");

}
}
