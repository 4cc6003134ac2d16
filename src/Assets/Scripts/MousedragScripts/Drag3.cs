/*
 * Lets the player drag scene items with the mouse and drop each onto a fixed target rectangle,
 * driving a set sequence of steps. OnMouseDown records the grab offset and the item's start
 * position in the shared GameManager, hides the cursor and shows a guide hand. OnMouseDrag moves
 * the item every frame and checks whether it sits inside the rectangle for its name or tag. When
 * it does, the code plays effects, removes this component and unlocks the next item. OnMouseUp
 * puts any item still carrying the script back at its start position, so only a completed drop
 * leaves an item moved. Three events let other scripts follow the press, the move and the release.
 */
using UnityEngine;
using System;
/// <summary>
/// Unity only sends the OnMouse callbacks to objects with a collider, and the completion branches
/// enable or disable BoxColliders to control which item can be picked up next.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag3 : MonoBehaviour
{
    /// <summary>
    /// This field is only read, never assigned in this class, so its z stays 0 and serves as the
    /// screen depth passed to ScreenToWorldPoint on both press and drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the pointer at press time; adding it back while
    /// dragging keeps the grabbed spot under the pointer instead of snapping the pivot to it.
    /// </summary>
    private Vector3 offset;
	/// <summary>
	/// Each raise is guarded by a null check, so with no subscribers nothing happens; listeners get
	/// no arguments and must read state themselves.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
    void OnMouseDown()
    {
		// Example: object at (2, 1) and pointer mapping to (1.5, 1.2) gives an offset of (0.5,
		// -0.2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
		// Hidden for the whole drag; OnMouseUp shows it again, or OnDestroy does when the drop
		// completes.
		Cursor.visible = false;
		if(ActionDownEvent != null)
		{
			ActionDownEvent ();
		}

		// All draggable items share this one slot; each press overwrites it and OnMouseUp reads it
		// back, so the snap-back always uses the item pressed last.
		GameManager.Instance.is_old_position = gameObject.transform.position;

        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // These named items are the ones a finished step sets pulsing at 1.2 or 1.3 scale, so
        // picking one up animates it to unit scale over one second.
        if (gameObject.transform.name == "watch")
        {
            iTween.ScaleTo(GameObject.Find("watch"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "key")
        {
            iTween.ScaleTo(GameObject.Find("key"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "pencil")
        {
            iTween.ScaleTo(GameObject.Find("pencil"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "blackpen")
        {
            iTween.ScaleTo(GameObject.Find("blackpen"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "file1")
        {
            iTween.ScaleTo(GameObject.Find("file1"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "file2")
        {
            iTween.ScaleTo(GameObject.Find("file2"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        if (gameObject.transform.name == "receiver")
        {
            iTween.ScaleTo(GameObject.Find("receiver"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
        }
        // Matched by tag rather than name, so every waste piece shares this branch; this ScaleTo
        // passes no "time", so iTween's default duration applies.
        if (gameObject.transform.tag == "waste")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f)));
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 4.68f, "y", -1.37f, "time", 1f));
        }
        // For each named item below, the hand is shown and sent to a point inside that item's drop
        // rectangle in OnMouseDrag; for example, watch goes to (-2.49, 0.87), inside x
        // -3.28..-1.93 and y 0.32..1.77.
        if (gameObject.transform.name == "watch")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -2.49f, "y", 0.87f, "time", 1f));
        }
        if (gameObject.transform.name == "key")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -0.06f, "y", 2.29f, "time", 1f));
        }
        if (gameObject.transform.name == "pencil")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -1.35f, "y", 1.87f, "time", 1f));
        }
        if (gameObject.transform.name == "blackpen")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            // Pencil and blackpen share both this hand point and their drop rectangle.
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -1.35f, "y", 1.87f, "time", 1f));
        }
        if (gameObject.transform.name == "file1")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 4.93f, "y", 2.76f, "time", 1f));
        }
        if (gameObject.transform.name == "file2")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 4.65f, "y", 2.68f, "time", 1f));
        }
        if (gameObject.transform.name == "receiver")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 2.85f, "y", 1.6f, "time", 1f));
        }
        // Scenery only shows the hand; it gets no scale or hand movement here.
        if (gameObject.transform.name == "scenery")
        {
           
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
        }
		// Soap and spunch send the hand to the same point.
		if (gameObject.transform.name == "soap")
		{
			
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 0.12f, "y", -0.53f, "time", 1f));
		}
		if (gameObject.transform.name == "spunch")
		{
			
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
			iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 0.12f, "y", -0.53f, "time", 1f));
		}
    }
    void OnMouseDrag()
    {
		// Recomputed every frame of the drag with the same zero depth as at press, so adding the
		// offset keeps the item's z unchanged while the camera is still.
		Vector3 mPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 nPos = Camera.main.ScreenToWorldPoint (mPos) + offset;
		transform.position = nPos;
		// Raised after the move but before the drop checks, so listeners see the new position but
		// not the completion effects.
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}

        // Every drop test below uses strict bounds, so a point exactly on an edge does not count.
        // Destroy is deferred to the end of the frame, so the rest of this call still runs after
        // it. With the component gone, later drag frames and OnMouseUp no longer run, which is why
        // a completed item is not snapped back.
        if (gameObject.transform.tag == "waste")
        {
            if (gameObject.transform.position.x > 3.47f)
            {
                if (gameObject.transform.position.x < 4.66f)
                {
                    if (gameObject.transform.position.y > -2.36f)
                    {
                        if (gameObject.transform.position.y < -0.69f)
                        {

                            // Assigning a Vector2 sets the local z to 0.
                            gameObject.transform.localPosition = new Vector2(4.1f, -1.1f);

                            Destroy(gameObject.GetComponent<Drag3>());
                            // The two-second move runs on the object itself, so it carries on
                            // after this component is removed.
                            iTween.MoveTo(gameObject, iTween.Hash("x", 4.15f, "y", -2.68f, "time", 2f));
                            iTween.ShakeRotation(GameObject.Find("dustbin"), iTween.Hash("amount", new Vector3(4f, 5f, 5f), "time", 1f));

                            GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();

							// The shared counter of waste pieces dropped in the bin, kept in
							// GameManager so every waste item's copy of this script adds to the
							// same total.
							GameManager.Instance.d_items++;

							// Example: with seven pieces already in, this drop raises the count to
							// 8 and runs the stage-end block.
							if (GameManager.Instance.d_items ==8)
							{
                                GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("particle").GetComponent<AudioSource>().Play();
								iTween.ShakeRotation(GameObject.Find("dustbin"), iTween.Hash("amount", new Vector3(1f, 1f, 1f), "time", 1f));
                                
                                // Turns off this item's own collider; the next line starts the
                                // watch pulsing and enables its collider, unlocking the first item
                                // of the named chain.
                                gameObject.GetComponent<BoxCollider>().enabled = false;
                                iTween.ScaleTo(GameObject.Find("watch"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                                GameObject.Find("watch").GetComponent<BoxCollider>().enabled = true;

                                GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;

								// Jumping to 9 means the == 8 test can never pass again; any later
								// waste drop only moves the count past 9.
								GameManager.Instance.d_items =9;
							}


                        }
                    }
                }
            }
        }
        // The named chain runs watch, key, pencil, blackpen, file1, file2, receiver, then scenery.
        // Each completion disables and hides the loose item, shows its placed counterpart and
        // makes the next item pulse and become clickable.
        if (gameObject.transform.name == "watch")
        {
            if (gameObject.transform.position.x > -3.28f)
            {
                if (gameObject.transform.position.x < -1.93f)
                {
                    if (gameObject.transform.position.y > 0.32f)
                    {
                        if (gameObject.transform.position.y < 1.77f)
                        {
                            
                            Destroy(GameObject.Find("watch").GetComponent<Drag3>());
                            GameObject.Find("watch").GetComponent<BoxCollider>().enabled = false;
                            // The placed counterpart ("watch1") appears while the dragged watch's
                            // mesh is hidden on the next line.
                            GameObject.Find("watch1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("watch").GetComponent<MeshRenderer>().enabled = false;
                            // The watch and key steps hide the hand, while later steps send it to
                            // a new point instead.
                            GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();

                            iTween.ScaleTo(GameObject.Find("key"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1f), "time", 1f,"looptype", iTween.LoopType.pingPong) );
                            GameObject.Find("key").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "key")
        {
            if (gameObject.transform.position.x > -0.9f)
            {
                if (gameObject.transform.position.x < 1.19f)
                {
                    if (gameObject.transform.position.y > 1.14f)
                    {
                        if (gameObject.transform.position.y < 2.61f)
                        {

                            Destroy(GameObject.Find("key").GetComponent<Drag3>());
                            GameObject.Find("key").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("key1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("key").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            // The pencil pulses at 1.3 rather than the 1.2 used for the other
                            // items.
                            iTween.ScaleTo(GameObject.Find("pencil"), iTween.Hash("scale", new Vector3(1.3f, 1.3f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                            GameObject.Find("pencil").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "pencil")
        {
            if (gameObject.transform.position.x > -2.30f)
            {
                if (gameObject.transform.position.x < -1.19f)
                {
                    if (gameObject.transform.position.y > 0.07f)
                    {
                        if (gameObject.transform.position.y < 1.98f)
                        {

                            Destroy(GameObject.Find("pencil").GetComponent<Drag3>());
                            GameObject.Find("pencil").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("pencil1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("pencil").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            iTween.ScaleTo(GameObject.Find("blackpen"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                            // The hand is sent to a fixed point rather than hidden, and it stays
                            // visible until the next release or press changes it.
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",0.77f,"y",1.23f, "time", 1f));
                            GameObject.Find("blackpen").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "blackpen")
        {
            // Same rectangle as the pencil's drop test.
            if (gameObject.transform.position.x > -2.30f)
            {
                if (gameObject.transform.position.x < -1.19f)
                {
                    if (gameObject.transform.position.y > 0.07f)
                    {
                        if (gameObject.transform.position.y < 1.98f)
                        {

                            Destroy(GameObject.Find("blackpen").GetComponent<Drag3>());
                            GameObject.Find("blackpen").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("blackpen1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("blackpen").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            iTween.ScaleTo(GameObject.Find("file1"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                           iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",-0.85f,"y",1.11f, "time", 1f));
                            GameObject.Find("file1").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "file1")
        {
            if (gameObject.transform.position.x > 3.17f)
            {
                if (gameObject.transform.position.x < 5.28f)
                {
                    if (gameObject.transform.position.y > 1.04f)
                    {
                        if (gameObject.transform.position.y < 3.42f)
                        {

                            Destroy(GameObject.Find("file1").GetComponent<Drag3>());
                            GameObject.Find("file1").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("cfile1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("file1").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            iTween.ScaleTo(GameObject.Find("file2"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",-0.24f,"y",1.20f, "time", 1f));
                            GameObject.Find("file2").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "file2")
        {
            if (gameObject.transform.position.x > 3.17f)
            {
                if (gameObject.transform.position.x < 5.28f)
                {
                    // Same x range as file1, but the lower y bound is 1.27 instead of 1.04.
                    if (gameObject.transform.position.y > 1.27f)
                    {
                        if (gameObject.transform.position.y < 3.42f)
                        {

                            Destroy(GameObject.Find("file2").GetComponent<Drag3>());
                            GameObject.Find("file2").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("cfile2").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("file2").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            iTween.ScaleTo(GameObject.Find("receiver"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                              iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",1.51f,"y",1.6f, "time", 1f));
                            GameObject.Find("receiver").GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                }
            }
        }
        if (gameObject.transform.name == "receiver")
        {
            if (gameObject.transform.position.x > 1.95f)
            {
                if (gameObject.transform.position.x < 3.15f)
                {
                    if (gameObject.transform.position.y > 0.29f)
                    {
                        if (gameObject.transform.position.y < 1.70f)
                        {

                            Destroy(GameObject.Find("receiver").GetComponent<Drag3>());
                            GameObject.Find("receiver").GetComponent<BoxCollider>().enabled = false;
                            GameObject.Find("phone1").GetComponent<MeshRenderer>().enabled = true;
                            GameObject.Find("receiver").GetComponent<MeshRenderer>().enabled = false;
                            // The receiver step also hides the "phone" mesh along with the loose
                            // receiver and shows "phone1".
                            GameObject.Find("phone").GetComponent<MeshRenderer>().enabled = false;
                            GameObject.Find("star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("particle").GetComponent<AudioSource>().Play();
                            iTween.ScaleTo(GameObject.Find("scenery"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                            // Scenery is unlocked by enabling its tk2dButton rather than a
                            // BoxCollider, so its next step is handled outside this script.
                            GameObject.Find("scenery").GetComponent<tk2dButton>().enabled = true;
                            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",-2.07f,"y",2.40f, "time", 1f));
                        }
                    }
                }
            }
        }
		if (gameObject.transform.name == "soap")
		{
			// Soap, spunch and hammer test localPosition, which is relative to the parent, not
			// world position; here any point strictly within ±4 on both axes counts.
			if (gameObject.transform.localPosition.x > -4)
			{
				if (gameObject.transform.localPosition.x < 4)
				{
					if (gameObject.transform.localPosition.y > -4)
					{
						if (gameObject.transform.localPosition.y < 4)
						{
							Debug.Log("soap");
							// Snaps the soap to a fixed local spot before the component goes, so
							// it rests there instead of where the pointer let go.
							GameObject.Find("soap").transform.localPosition = new Vector2(0.82f, -0.51f);
							Destroy(GameObject.Find("soap").GetComponent<Drag3>());
							GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;

							// Hands control to receptionscript on "selectionobject" once the soap
							// is placed.
							GameObject.Find("selectionobject").GetComponent<receptionscript>().callsoap();
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "spunch")
		{
			if (gameObject.transform.localPosition.x > -4)
			{
				if (gameObject.transform.localPosition.x < 4)
				{
					if (gameObject.transform.localPosition.y > -4)
					{
						if (gameObject.transform.localPosition.y < 4)
						{
							// OnMouseDrag runs every frame, so this guard keeps the sound from
							// restarting on each frame the sponge is inside the area.
							if(GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying == false)
							{
								GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
							}

							GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
							GameObject.Find("drop").GetComponent<MeshRenderer>().enabled=false;
							// Each drag frame inside the area adds 0.005 alpha to each bubble and
							// forces its RGB to white, so from an alpha of 0 it takes about 200
							// frames. The alpha lives on the sprites, so progress carries over
							// even when a release snaps the sponge back.
							GameObject.Find("bubble").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,	GameObject.Find("bubble").GetComponent<tk2dSprite>().color.a+0.005f);
							GameObject.Find("bubble1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,	GameObject.Find("bubble1").GetComponent<tk2dSprite>().color.a+0.005f);
							GameObject.Find("bubble2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,	GameObject.Find("bubble2").GetComponent<tk2dSprite>().color.a+0.005f);
							GameObject.Find("bubble3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,	GameObject.Find("bubble3").GetComponent<tk2dSprite>().color.a+0.005f);

							// Only when all four bubbles are above 1 does the sponge step end; if
							// they started at equal alpha, they cross together.
							if(GameObject.Find("bubble").GetComponent<tk2dSprite>().color.a>1f)
							{
								if(GameObject.Find("bubble1").GetComponent<tk2dSprite>().color.a>1f)
								{
									if(GameObject.Find("bubble2").GetComponent<tk2dSprite>().color.a>1f)
									{
										if(GameObject.Find("bubble3").GetComponent<tk2dSprite>().color.a>1f)
										{
											
											// After the component is removed, no more bubble
											// frames or release snap-back happen for the sponge.
											// The two moves wait one second, then slide the sponge
											// off to x 8 and bring the shower in.
											Destroy(GameObject.Find("spunch").GetComponent<Drag3>());
											GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
											iTween.MoveTo(GameObject.Find("spunch"),iTween.Hash("x",8f, "time",1f,"delay",1f));
											iTween.MoveTo(GameObject.Find("shower"), iTween.Hash("x",5.5f,"y",1.5f, "time", 1f,"delay",1f));


										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "hammer")
		{
			// Hammer's area in local coordinates is x 0.54..2.92 and y -2.49..-0.39.
			if (gameObject.transform.localPosition.x > 0.54f)
			{
				if (gameObject.transform.localPosition.x < 2.92f)
				{
					if (gameObject.transform.localPosition.y > -2.49f)
					{
						if (gameObject.transform.localPosition.y < -0.39f)
						{
							// The hammer is pinned at a set spot before the component goes, and
							// the rotation below swings it from there.
							GameObject.Find("hammer").transform.localPosition = new Vector2(2.62f, -0.98f);
							Destroy(GameObject.Find("hammer").GetComponent<Drag3>());
							// Swings toward 20° on z and back every half second, looping until
							// something else stops it.
							iTween.RotateTo(GameObject.Find("hammer"),iTween.Hash("z",20f,"looptype", iTween.LoopType.pingPong,"time",0.5f));
							// Hands control to receptionscript on "selectionobject" once the
							// hammer is placed.
							GameObject.Find("selectionobject").GetComponent<receptionscript>().hammercall();

						}
					}
				}
			}
		}
    }
    void OnMouseUp()
    {
		// Only runs on a release while this component still exists, which means the item was not
		// dropped on its target.
		Cursor.visible = true;
		if(ActionUpEvent != null)
		{
			// Raised before the snap-back, so listeners still see the item where it was released.
			ActionUpEvent ();
		}
        // Returns the item to where it was when pressed; this is what rejects any drop outside the
        // target rectangle.
        gameObject.transform.position = GameManager.Instance.is_old_position;

        GameObject.Find("click").GetComponent<AudioSource>().Stop();
        // Hides the hand on release for the names OnMouseDown shows it for, plus "calender".
        if (gameObject.transform.tag == "waste")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        
       
        if (gameObject.transform.name == "watch")
        {
            
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "calender")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "key")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "pencil")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "blackpen")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "file1")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "file2")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;

        }
        if (gameObject.transform.name == "receiver")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
        if (gameObject.transform.name == "scenery")
        {
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
        }
		if (gameObject.transform.name == "soap")
		{
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
		}
		if (gameObject.transform.name == "spunch")
		{
			GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
		}
		// Releasing the sponge also stops the audio source on "hamersound"; the hammer itself has
		// no release branch here.
		if (gameObject.transform.name == "spunch")
		{
			GameObject.Find("hamersound").GetComponent<AudioSource>().Stop();
		}
    }

    // Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the click here.
    void OnDestroy()
    {
		// A hidden cursor means a drag was in progress; if the component is removed while idle,
		// the cursor and click sound are left as they are.
		if (!Cursor.visible)
		{
			Cursor.visible = true;
			GameObject.Find("click").GetComponent<AudioSource>().Stop();
		}
    }
}
