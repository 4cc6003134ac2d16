/*
 * Lets the player drag an object with the mouse and acts when it reaches its target. A press hides
 * the cursor, stores the pointer offset and the start position in
 * GameManager.Instance.is_old_position, and plays the click. Each drag frame moves the object and
 * tests it against four fixed boxes, then runs one outcome chosen by the object's name; most
 * outcomes remove this script so the drag stops. A release snaps the object back to the stored
 * start.
 */
using UnityEngine;
using System;

// The pool's draggable items. Target boxes, from poolscript's own coordinates:
// bin     x 3.9..5.0,  y -0.2..1.0  (the hand's first hint, 4.46,0.4)
// pool    x -3.0..3.2, y -2.9..-0.3 (left of where the tools arrive, 3.48,-1.77 and 3.67,-2.26)
// umbrela x -1.5..1.5, y 0.3..2.5   (left of where the sticks arrive, 2.55,0.55 and 3.15,0.73)
// nut     x -1.5..1.5, y -2..0.3    (below the umbrella)
[RequireComponent(typeof (BoxCollider))]
public class Drag5 : MonoBehaviour
{
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;

	void OnMouseDown()
	{
		// Keeping the gap between the object and the pointer stops the object from jumping onto
		// the pointer; OnMouseDrag adds the gap back on each frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint
			(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null)
			ActionDownEvent();
		// This is one shared field, so it only holds while a single object is dragged; OnMouseUp
		// moves the object back here.
		GameManager.Instance.is_old_position = gameObject.transform.position;
		GameObject.Find("click_n").GetComponent<AudioSource>().Play();
	}

	void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		if (ActionMoveEvent != null)
			ActionMoveEvent();
		float x = gameObject.transform.position.x, y = gameObject.transform.position.y;
		// The bounds are strict: the hint point 4.46,0.4 lies in bin, but y exactly 0.3 lies in
		// neither umbrela nor nut. The point 0,-1 lies in both pool and nut, which does no harm
		// because each name tests only one box.
		bool bin = x > 3.9f && x < 5f && y > -0.2f && y < 1f;
		bool pool = x > -3f && x < 3.2f && y > -2.9f && y < -0.3f;
		bool umbrela = x > -1.5f && x < 1.5f && y > 0.3f && y < 2.5f;
		bool nut = x > -1.5f && x < 1.5f && y > -2f && y < 0.3f;

		// These tests run on every drag frame, so an outcome fires as soon as the pointer enters
		// the box, before the button comes up.
		if(gameObject.transform.name.StartsWith("i_") && bin){
			Destroy(gameObject.GetComponent<Drag5>());
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("particle").GetComponent<AudioSource>().Play();
			GameManager.Instance.p_items++;
			// An item's script is gone once it lands in the bin, so each item counts once; the
			// seventh brings the grid in and sets button b1 pulsing.
			if(GameManager.Instance.p_items==7){
				iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("x", 0.28f, "y", -2.52f, "time", 1f));
				iTween.ScaleTo(GameObject.Find("b1"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
				GameObject.Find("b1").GetComponent<tk2dButton>().enabled = true;
			}
		}
		if(gameObject.transform.name=="soap" && pool){
			Destroy(gameObject.GetComponent<Drag5>());
			GameObject.Find("poolobject").GetComponent<poolscript>().dropcall();
		}
		if(gameObject.transform.name=="surf" && pool){
			Destroy(gameObject.GetComponent<Drag5>());
			GameObject.Find("poolobject").GetComponent<poolscript>().surfcall();
		}
		if(gameObject.transform.name=="brush" && pool){
			// Each drag frame inside the pool is one scrub step. A bubble that starts at alpha 0
			// passes 1 after about 200 frames, so the tool must stay in the pool that long.
			scrub("drop", "sbubble", 9, "b2");
		}
		if(gameObject.transform.name=="spunch" && pool){
			scrub("sdrop", "bsurf", 3, "b3");
		}
		if(gameObject.transform.name=="shower" && pool){
			// The isPlaying checks keep the effect from restarting on every frame.
			if(!GameObject.Find("water").GetComponent<ParticleSystem>().isPlaying)
				GameObject.Find("water").GetComponent<ParticleSystem>().Play();
			if(!GameObject.Find("shower_s").GetComponent<AudioSource>().isPlaying)
				GameObject.Find("shower_s").GetComponent<AudioSource>().Play();
		}
		if(gameObject.transform.name=="stick1" && umbrela){
			Destroy(gameObject.GetComponent<Drag5>());
			// stick2 gets its collider only here, so it cannot be grabbed before stick1 is placed.
			GameObject.Find("stick2").GetComponent<BoxCollider>().enabled = true;
		}
		if(gameObject.transform.name=="stick2" && umbrela){
			Destroy(gameObject.GetComponent<Drag5>());
			GameObject.Find("poolobject").GetComponent<poolscript>().bbase.GetComponent<tk2dButton>().enabled = true;
		}
		if(gameObject.transform.name=="screw" && nut){
			Destroy(gameObject.GetComponent<Drag5>());
			GameObject.Find("poolobject").GetComponent<poolscript>().screwcall();
		}
	}

	// The drop fades while the bubbles grow; when all are past 1, the tool leaves, the grid comes back and the next button is on.
	void scrub(string drop, string bubble, int count, string button)
	{
		// Each call writes white with the new alpha, so any tint is replaced, and the alpha is
		// allowed to go below 0.
		GameObject.Find(drop).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(drop).GetComponent<tk2dSprite>().color.a-0.005f);
		bool done = true;
		for(int i=1;i<=count;i++){
			GameObject.Find(bubble+i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find(bubble+i).GetComponent<tk2dSprite>().color.a+0.005f);
			// done stays true only if every bubble, from bubble1 to bubble{count}, is past 1 in
			// this same call.
			done = done && GameObject.Find(bubble+i).GetComponent<tk2dSprite>().color.a>1f;
		}
		if(done){
			// The script is removed first so that later drag frames do nothing; the tool then
			// slides off to x 8 after 0.3 s.
			Destroy(gameObject.GetComponent<Drag5>());
			iTween.MoveTo(gameObject, iTween.Hash("x", 8f, "delay", 0.3f));
			iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("x", 0.28f, "y", -2.52f, "time", 1f));
			GameObject.Find(button).GetComponent<tk2dButton>().enabled = true;
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
		gameObject.transform.position = GameManager.Instance.is_old_position;
		GameObject.Find("click_n").GetComponent<AudioSource>().Stop();
		if(gameObject.transform.name=="shower"){
			GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("shower_s").GetComponent<AudioSource>().Stop();
		}
	}

	// Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the click here.
	void OnDestroy()
	{
		// The hidden-cursor check limits this to a destroy during a drag; a script removed at any
		// other time leaves the cursor and the click alone.
		if (!Cursor.visible)
		{
			Cursor.visible = true;
			GameObject.Find("click_n").GetComponent<AudioSource>().Stop();
		}
	}
}
