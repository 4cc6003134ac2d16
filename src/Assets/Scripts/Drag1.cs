/*
 * Drag-and-drop for a chain of scene objects, where each object must be dropped into its own
 * target rectangle before the next one becomes draggable. Pressing an object hides the cursor,
 * stores its start position in GameManager, and moves a "hand" hint toward that object's target.
 * While the mouse is held, the object follows the cursor and its position is tested against the
 * rectangle for its name or tag. A hit plays effects, removes this component and enables the next
 * object's BoxCollider or button. Releasing anywhere else snaps the object back, so OnMouseDown
 * must run before drag or release for offset and the stored position to be valid.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

using UnityEngine.UI;


/// <summary>
/// Unity sends OnMouseDown/Drag/Up only to objects with a collider, so each stage unlocks the next
/// simply by enabling that object's BoxCollider.
/// </summary>
[RequireComponent(typeof (BoxCollider))]
public class Drag1 : MonoBehaviour
{
	// declare defaults events - I've used Action because they can be null
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

	/// <summary>
	/// Nothing in this class assigns this field, so its z stays 0 and every ScreenToWorldPoint call
	/// below uses depth 0.
	/// </summary>
	private Vector3 screenPoint;
    /// <summary>
    /// Distance from the cursor's world point to the object's pivot at press time, so the object
    /// keeps the grab point instead of jumping its pivot under the cursor.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Runs once per press, before any OnMouseDrag or OnMouseUp of the same press.
    /// </summary>
    void OnMouseDown()
    {
        // Example: object at (4, 1) and cursor mapped to (3.5, 0.8) give offset (0.5, 0.2), which
        // OnMouseDrag adds back every frame.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint
            (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor stays hidden until OnMouseUp or OnDestroy makes it visible again.
		Cursor.visible = false;
		if (ActionDownEvent != null)
            ActionDownEvent();
		// One shared slot on the singleton, read back by OnMouseUp; a second drag starting before
		// release would overwrite it.
		GameManager.Instance.is_old_position = gameObject.transform.position;
		// Stopped again in OnMouseUp or OnDestroy.
		GameObject.Find("click_n").GetComponent<AudioSource>().Play();
		// Each branch below sends the hint hand to the drop target of the pressed item over one
		// second; only some branches also make the hand visible.
		if(this.gameObject.transform.tag=="tr_item"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.12f, "y", -0.75f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="radish1"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.21f, "y", 0.7f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="apple"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.33f, "y", 1.17f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="tomato"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", -3.94f, "y", 2.57f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="juice"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.62f, "y", 1.48f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="can"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.56f, "y", 2.27f, "time", 1f)); 
		}
		if(this.gameObject.transform.name=="radish"){
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.29f, "y", 0.73f, "time", 1f)); 
		}
		// The isPlaying check avoids restarting the particles on a second press while they still
		// run; OnMouseUp stops them, so water only flows while the shower is held.
		if(this.gameObject.transform.name=="shower"){
			if(!GameObject.Find("shower_particl").GetComponent<ParticleSystem>().isPlaying)
			GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
			GameObject.Find("s_shwr").GetComponent<AudioSource>().Play();
		}
		if(this.gameObject.transform.name=="soap"){
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.23f, "y", -0.03f, "time", 1f));
		}
		if(this.gameObject.transform.name=="spunch"){
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 4.23f, "y", -0.03f, "time", 1f));
		}
		if(this.gameObject.transform.name=="surf"){
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 1.48f, "y", -0.82f, "time", 1f));
		}
		if(this.gameObject.transform.name=="brush"){
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash( "x", 1.36f, "y", -1.03f, "time", 1f));
		}
    }

    /// <summary>
    /// Runs every frame while the button is held, even when the mouse does not move, so the
    /// per-frame alpha changes below grow with holding time.
    /// </summary>
    void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
		// Fired after the move and before the target checks, so listeners see the new position.
		if (ActionMoveEvent != null)
            ActionMoveEvent();
		if(this.gameObject.transform.tag=="tr_item"){
			// Bounds are exclusive: x strictly between 3.12 and 4.69, y strictly between -2.97 and
			// -0.77.
			if (gameObject.transform.position.x > 3.12f  && gameObject.transform.position.x < 4.69f)
			{
				if (gameObject.transform.position.y > -2.97f  && gameObject.transform.position.y < -0.77f)
				{
					iTween.ShakeRotation(gameObject , iTween.Hash ("amount", new Vector3(1f, 1f, 1f)));
					gameObject.transform.position = new Vector2(4.08f, -1.16f);
					// Destroy takes effect at the end of the frame, so the rest of this method
					// still runs. With the component gone, OnMouseUp is not called and the item
					// stays in the trash rather than snapping back.
					Destroy(gameObject.GetComponent<Drag1>());	
					iTween.MoveTo(gameObject, iTween.Hash( "x", 4.12f, "y", -2.67f, "delay", 0.3f));
					
					GameObject.Find("particle").GetComponent<AudioSource>().Play();
					
					GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
					iTween.ShakeRotation(GameObject.Find("trash"), iTween.Hash("amount", new Vector3(4f, 5f, 5f), "time", 0.5f));				
					// Parenting makes the item move with the trash when the trash slides away
					// below.
					gameObject.transform.parent = GameObject.Find("trash").transform;
					gameObject.GetComponent<BoxCollider>().enabled = false;
			
					GameManager.Instance.trsh++;
					// The ninth dropped item starts the next stage. Setting the counter to 10
					// keeps this block from running again if more tr_item objects are dropped.
					if(GameManager.Instance.trsh==9){
						iTween.ShakeRotation(GameObject.Find("trash"), iTween.Hash("amount", new Vector3(1f, 1f, 1f), "time", 1f));
						iTween.MoveTo(GameObject.Find("trash"), iTween.Hash( "x", 8f, "delay", 1.4f));
						GameManager.Instance.trsh=10;
						// Pulses between scale 1.2 and the start scale until another ScaleTo
						// replaces it.
						iTween.ScaleTo(GameObject.Find("radish1"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
						iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 2.53f, "y", 1.61f, "time", 1f));

						GameObject.Find("radish1").GetComponent<BoxCollider>().enabled = true;
				
					}
				}
			}
		}
		
		// Each named stage below follows the same pattern: test the target rectangle, remove
		// dragging, show the finished sprite, then pulse and enable the next item and move the
		// hand toward it. The order is radish1, apple, tomato, juice, can.
		if(this.gameObject.transform.name=="radish1")
		{
			if (gameObject.transform.position.x > 3.93f  && gameObject.transform.position.x < 4.7f)
			{
				if (gameObject.transform.position.y > 0.1f  && gameObject.transform.position.y < 0.75f)
				{
					// GameObject.Find returns the first active object with that name; this works
					// because the dragged object is the one so named.
					Destroy(GameObject.Find("radish1").GetComponent<Drag1>());	
					
					GameObject.Find("fradish").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("radish1").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("star").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particle").GetComponent<AudioSource>().Play();
					iTween.ScaleTo(GameObject.Find("apple"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", -1.96f, "y", 1.27f, "time", 1f));
					GameObject.Find("apple").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		
		if(this.gameObject.transform.name=="apple")
		{
			if (gameObject.transform.position.x > 3.96f  && gameObject.transform.position.x < 4.7f)
			{
				if (gameObject.transform.position.y > 0.6f  && gameObject.transform.position.y < 1.07f)
				{
					// Snapping to a fixed point places the apple exactly, whatever spot inside the
					// rectangle it was dropped on.
					GameObject.Find("apple").transform.position = new Vector2(4.25f, 0.81f);
					// Replaces the looping 1.2 pulse started at the previous stage and settles the
					// apple at scale 1.
					iTween.ScaleTo(GameObject.Find("apple"), iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 1f));
					Destroy(GameObject.Find("apple").GetComponent<Drag1>());
					GameObject.Find("apple").GetComponent<BoxCollider>().enabled = false;
					
					GameObject.Find("star").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particle").GetComponent<AudioSource>().Play();
					iTween.ScaleTo(GameObject.Find("tomato"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", -2.5f, "y", 1.29f, "time", 1f));
					GameObject.Find("tomato").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		if(this.gameObject.transform.name=="tomato")
		{
			if (gameObject.transform.position.x > -4.21f  && gameObject.transform.position.x < -3.52f)
			{
				if (gameObject.transform.position.y > 1.8f  && gameObject.transform.position.y < 2.34f)
				{
					Destroy(GameObject.Find("tomato").GetComponent<Drag1>());
					
					GameObject.Find("btomato").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("tomato").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("star").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particle").GetComponent<AudioSource>().Play();
					iTween.ScaleTo(GameObject.Find("juice"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", -0.02f, "y", 1.75f, "time", 1f));
					GameObject.Find("juice").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		if(this.gameObject.transform.name=="juice")
		{
			if (gameObject.transform.position.x > 3.96f  && gameObject.transform.position.x < 4.69f)
			{
				if (gameObject.transform.position.y > 0.96f  && gameObject.transform.position.y < 1.5f)
					{
					iTween.ScaleTo(GameObject.Find("juice"), iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 1f));
					Destroy(GameObject.Find("juice").GetComponent<Drag1>());
					
					GameObject.Find("fjuice").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("juice").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("star").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particle").GetComponent<AudioSource>().Play();
					GameObject.Find("juice").GetComponent<BoxCollider>().enabled = false;
					iTween.ScaleTo(GameObject.Find("can"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 1.87f, "y", 1.67f, "time", 1f));
					GameObject.Find("can").GetComponent<BoxCollider>().enabled = true;
				}
			}
		}
		if(this.gameObject.transform.name=="can")
		{
			if (gameObject.transform.position.x > 3.96f  && gameObject.transform.position.x < 4.65f)
			{
				if (gameObject.transform.position.y > 1.73f  && gameObject.transform.position.y < 2.16f)
				{
					iTween.ScaleTo(GameObject.Find("can"), iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 1f));
					Destroy(GameObject.Find("can").GetComponent<Drag1>());
					
					GameObject.Find("fcan").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("can").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find("can").GetComponent<BoxCollider>().enabled = false;
					
					// The can ends the food chain. The hand is hidden, the grid is moved into view
					// and the next step is left to the tk2d buttons.
					GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
					iTween.MoveTo(GameObject.Find("grid"), iTween.Hash( "x", 0.07f, "y", -2.52f, "time", 1f));
					iTween.ScaleTo(GameObject.Find("b_soap"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
					GameObject.Find("b_spunch").GetComponent<tk2dButton>().enabled =true;
				}
			}
		}
		if(this.gameObject.transform.name=="soap")
		{
			if (gameObject.transform.position.x > 3.04f  && gameObject.transform.position.x < 4.67f)
			{
				if (gameObject.transform.position.y > -1.26f  && gameObject.transform.position.y < 0.27f)
				{
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 8f, "y", -0.03f, "time", 1f));
					
					GameObject.Find("soap").transform.localPosition = new Vector2(4.18f, -0.37f);
					Destroy(GameObject.Find("soap").GetComponent<Drag1>());
					// Leaves the rest of the soap stage to fridgescript.soapcall.
					GameObject.Find("fridgeobject").GetComponent<fridgescript>().soapcall();
				}
			}
		}
		if(this.gameObject.transform.name=="spunch")
		{
			if (gameObject.transform.position.x > 3.04f  && gameObject.transform.position.x < 4.67f)
			{
				if (gameObject.transform.position.y > -1.26f  && gameObject.transform.position.y < 0.27f)
				{
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 8f, "y", -0.03f, "time", 1f));
					if(!GameObject.Find("s_spnch").GetComponent<AudioSource>().isPlaying)
						GameObject.Find("s_spnch").GetComponent<AudioSource>().Play();
					// Color is rebuilt as white with the alpha nudged, so any tint on these
					// sprites is lost.
					GameObject.Find("buble").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("buble").GetComponent<tk2dSprite>().color.a+0.003f);
					GameObject.Find("drop").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("drop").GetComponent<tk2dSprite>().color.a-0.003f);
					// Both conditions must hold together. Example: bubble from 0 and drop from 1,
					// changing 0.003 per frame, need about 334 held frames inside the rectangle.
					if(GameObject.Find("buble").GetComponent<tk2dSprite>().color.a>1f)
						if(GameObject.Find("drop").GetComponent<tk2dSprite>().color.a<=0f){
							Destroy(GameObject.Find("spunch").GetComponent<Drag1>());
							GameObject.Find("s_spnch").GetComponent<AudioSource>().Stop();
							// The delay lets the final frame's effects start before the sponge
							// leaves to x = 8.
							iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash( "x", 8f, "delay", 0.3f));
							iTween.MoveTo(GameObject.Find("grid"), iTween.Hash( "x", 0.07f, "y", -2.52f, "time", 1f));
							iTween.ScaleTo(GameObject.Find("b_surf"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
							GameObject.Find("b_surf").GetComponent<tk2dButton>().enabled= true;
						}
				}
			}
		}
		if(this.gameObject.transform.name=="surf")
		{
			// Surf and brush share one target rectangle.
			if (gameObject.transform.position.x > -2.79f  && gameObject.transform.position.x < 3.62f)
			{
				if (gameObject.transform.position.y > -2.98f  && gameObject.transform.position.y < -0.34f)
				{
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 8f, "y", -0.03f, "time", 1f));
					GameObject.Find("surf").transform.localPosition = new Vector2(1.41f, -1.59f);
					Destroy(GameObject.Find("surf").GetComponent<Drag1>());
					// Leaves the rest of the surf stage to fridgescript.surfcall.
					GameObject.Find("fridgeobject").GetComponent<fridgescript>().surfcall();	
				}
			}
		}
		if(this.gameObject.transform.name=="brush")
		{
			if (gameObject.transform.position.x > -2.79f  && gameObject.transform.position.x < 3.62f)
			{
				if (gameObject.transform.position.y > -2.98f  && gameObject.transform.position.y < -0.34f)
				{
					if(!GameObject.Find("s_spnch").GetComponent<AudioSource>().isPlaying)
					GameObject.Find("s_spnch").GetComponent<AudioSource>().Play();
					iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 8f, "y", -0.03f, "time", 1f));
					GameObject.Find("fbuble").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fbuble").GetComponent<tk2dSprite>().color.a+0.003f);
					GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color.a+0.003f);
					GameObject.Find("sdrop").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("sdrop").GetComponent<tk2dSprite>().color.a-0.003f);
					// All three alphas must reach their limits; with all starting from the same
					// alpha, the 0.003 steps bring them there in the same number of frames.
					if(GameObject.Find("fbuble").GetComponent<tk2dSprite>().color.a>1f)
						if(GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color.a>1f)
							if(GameObject.Find("sdrop").GetComponent<tk2dSprite>().color.a<=0f){
								Destroy(GameObject.Find("brush").GetComponent<Drag1>());
								GameObject.Find("s_spnch").GetComponent<AudioSource>().Stop();
								iTween.MoveTo(GameObject.Find("brush"), iTween.Hash( "x", 8f, "delay", 0.3f));
								iTween.MoveTo(GameObject.Find("grid"), iTween.Hash( "x", 0.07f, "y", -2.52f, "time", 1f));
								iTween.ScaleTo(GameObject.Find("b_shower"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
								GameObject.Find("b_shower").GetComponent<tk2dButton>().enabled= true;
						}
					

				}
			}
		}
		// The shower has no target rectangle: holding it anywhere fades the five foam and dirt
		// sprites.
		if(this.gameObject.transform.name=="shower"){
			// Clamps the dragged object to x = 2.1 whenever the object named shower is left of x =
			// 2, so it cannot be pulled that far left.
			if(GameObject.Find("shower").transform.position.x<2f)
				this.gameObject.transform.position= new Vector2(2.1f, this.gameObject.transform.position.y);
			GameObject.Find("buble").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("buble").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("fbuble").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fbuble").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("fdust").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fdust").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("fpaint").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("fpaint").GetComponent<tk2dSprite>().color.a-0.005f);
			// Example: sprites starting at alpha 1 and falling 0.005 per frame all reach 0 after
			// about 200 held frames.
			if(GameObject.Find("buble").GetComponent<tk2dSprite>().color.a<=0f)
				if(GameObject.Find("fbuble").GetComponent<tk2dSprite>().color.a<=0f)
					if(GameObject.Find("fbuble1").GetComponent<tk2dSprite>().color.a<=0f)
						if(GameObject.Find("fdust").GetComponent<tk2dSprite>().color.a<=0f)
							if(GameObject.Find("fpaint").GetComponent<tk2dSprite>().color.a<=0f){
								Debug.Log("showerrr");
								Destroy(GameObject.Find("shower").GetComponent<Drag1>());
								iTween.MoveTo(GameObject.Find("shower"), iTween.Hash( "x", 10f, "delay", 0.3f));
								GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
								GameObject.Find("s_shwr").GetComponent<AudioSource>().Stop();
								// After the shower, the hand moves to the oven button and pulses
								// to point at it.
								iTween.MoveTo(GameObject.Find("hand"), iTween.Hash ("x", 0.99f, "y", 0.34f, "time", 1f));
								iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "looptype", iTween.LoopType.pingPong));
								GameObject.Find("b_oven").GetComponent<tk2dButton>().enabled= true;
						}
							
		}
    }

    /// <summary>
    /// Only reached by objects still carrying this component, that is, drops that missed their
    /// target.
    /// </summary>
    void OnMouseUp()
    {
		Cursor.visible = true;
		
		// Fired before the snap-back, so listeners still see the release position.
		if (ActionUpEvent != null)
            ActionUpEvent();
		
		// Returns the object to where OnMouseDown found it.
		gameObject.transform.position = GameManager.Instance.is_old_position;
		GameObject.Find("click_n").GetComponent<AudioSource>().Stop();
		// Hides the hint hand for these items so it reappears only on the next press.
		if(this.gameObject.transform.tag=="tr_item"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
		}
		if(this.gameObject.transform.name=="bread"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
		}
		if(this.gameObject.transform.name=="radish"){
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
		}
		if(this.gameObject.transform.name=="shower"){
			GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("s_shwr").GetComponent<AudioSource>().Stop();
		}
    }

	// Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the click here.
	void OnDestroy()
	{
		// The hidden cursor is the sign that a drag was in progress. Removing the component at any
		// other time leaves the cursor and the click sound untouched.
		if (!Cursor.visible)
		{
			Cursor.visible = true;
			GameObject.Find("click_n").GetComponent<AudioSource>().Stop();
		}
	}
}
