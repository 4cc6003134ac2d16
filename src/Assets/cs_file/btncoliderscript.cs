/*
 * Drives a two-stage assembly puzzle from trigger contacts on the object this script sits on. The
 * tags of this object and of the entering object choose the step. Nut targets snap nut1 or nut2
 * into place, and once both are set the screw button is enabled. Screw targets spin the entering
 * piece, and once both screws are set the oven sprites swap and fridgescript.windofalse finishes
 * the scene. Progress is kept in shared GameManager flags that Start clears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class btncoliderscript : MonoBehaviour {
	
	/// <summary>
	/// Local position that the matching nut is snapped to when it lands on this target.
	/// </summary>
	public Vector3 pos;
	// Use this for initialization

	void Start () {

		// Every target carrying this script clears the same shared flags when it starts, so all
		// steps begin unfinished.
		GameManager.Instance.n_colide = 0;
		GameManager.Instance.obt1 = false;
		GameManager.Instance.obt2 = false;
		GameManager.Instance.scr1 = false;
		GameManager.Instance.scr2 = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Runs as a coroutine, so each branch's waits delay the combined checks below it. Those checks
	/// only see a flag after the branch that sets it has finished waiting.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col){

		if (col.gameObject.transform.tag == "o_btn" && gameObject.transform.tag == "empty") {
			
			// Removing Drag1 ends dragging of the dropped object. Destroy takes effect at the end
			// of the frame, and the 0.1 s wait lets that happen before the nut is placed.
			Destroy (col.gameObject.GetComponent<Drag1>());
			Debug.Log ("checknuts3");
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("nut1").transform.localPosition = pos;
			GameManager.Instance.obt1 = true;

		}

		if (col.gameObject.transform.tag == "o_btn1" && gameObject.transform.tag == "empty1") {

			Destroy (col.gameObject.GetComponent<Drag1>());
			Debug.Log ("checknuts3");
			yield return new WaitForSeconds (0.1f);

			GameObject.Find ("nut2").transform.localPosition = pos;
			GameManager.Instance.obt2 = true;
		}

		if (GameManager.Instance.obt1 == true && GameManager.Instance.obt2 == true) {

			GameObject.Find ("b_screw").GetComponent<tk2dButton> ().enabled = true;
			iTween.ScaleTo(GameObject.Find("b_screw"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"looptype",iTween.LoopType.pingPong));
			// Both flags are cleared after b_screw is enabled, so a later contact on either nut
			// target does not restart the pulse.
			GameManager.Instance.obt1 = false;
			GameManager.Instance.obt2 = false;
		}

		if (col.gameObject.transform.tag == "o_btn" && gameObject.transform.tag == "tscrew") {
			Debug.Log ("checknutsweee3");

			GameObject.Find ("screw").transform.position = new Vector2 (0.73f, 1.94f);
			col.gameObject.transform.parent = GameObject.Find ("window").transform;
			yield return new WaitForSeconds (0.1f);

			iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z",10f,"looptype",iTween.LoopType.pingPong));
			iTween.RotateTo (col.gameObject, iTween.Hash ("z", 10f,"looptype",iTween.LoopType.pingPong));
			// With its collider off, the fastened piece cannot enter a target again.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1.2f);

			iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z", 0f));
			iTween.RotateTo (col.gameObject, iTween.Hash ("z", 0f));
			GameManager.Instance.scr1 = true;
		
		}


		if (col.gameObject.transform.tag == "o_btn1" && gameObject.transform.tag == "tscrew") {
			Debug.Log ("checknutsweee4");

			GameObject.Find ("screw").transform.position = new Vector2 (1.37f, 1.94f);

			col.gameObject.transform.parent = GameObject.Find ("window").transform;
			yield return new WaitForSeconds (0.1f);

			iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z",10f,"looptype",iTween.LoopType.pingPong));
			iTween.RotateTo (col.gameObject, iTween.Hash ("z", 10f,"looptype",iTween.LoopType.pingPong));
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1.2f);
			iTween.RotateTo (GameObject.Find ("screw"), iTween.Hash ("z", 0f));
			iTween.RotateTo (col.gameObject, iTween.Hash ("z", 0f));
			GameManager.Instance.scr2 = true;
		}

			
		// The first screw contact sets only scr1 and skips this block; the contact that sets the
		// second flag runs it.
		if(GameManager.Instance.scr1 == true  && GameManager.Instance.scr2 == true){

			Destroy (GameObject.Find ("screw").GetComponent<Drag1> ());
			yield return new WaitForSeconds (1f);

			iTween.MoveTo (GameObject.Find ("screw"), iTween.Hash ("x", 8f));
			GameObject.Find ("cr_oven").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("b_oven").GetComponent<MeshRenderer> ().enabled = false;

			// Hands completion to fridgescript on fridgeobject, which closes the window and brings
			// in the next button.
			GameObject.Find ("fridgeobject").GetComponent<fridgescript> ().windofalse ();
				
		
		}

		
	}


}
