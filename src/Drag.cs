/*
 * Lets the player drag a scene object with the mouse and, while it is held, checks whether it lies
 * inside one of two fixed rectangles, moving a washing sequence forward through flags kept on the
 * GameManager singleton. A press records the grab offset and stores the start position in
 * GameManager.Instance.is_old_position. Each drag frame moves the object, raises ActionMoveEvent,
 * and runs the step blocks picked by the object's name: cup, kettle, juicer, pan, spoon, soap or
 * spunch. A release puts the object back at the stored start, unless a step has already destroyed
 * this component, in which case the object stays where the step placed it. For one item the blocks
 * cover placing it on the left, soaping, scrubbing with the spunch and finishing it on the right,
 * and each finishing step opens the next item in the order cup, kettle, juicer, pan, spoon. The
 * spoon's finishing step enables the button named crack.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute adds a BoxCollider when the script is attached. The step blocks below turn that
/// collider off to end further mouse input on an item.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class Drag : MonoBehaviour {

    /// <summary>
    /// Not assigned anywhere in this class, so it keeps the default zero vector and every
    /// ScreenToWorldPoint call below uses a depth of 0.
    /// </summary>
    Vector3 screenPoint; 
    /// <summary>
    /// World-space gap between the object and the cursor's world point at press time. Adding it
    /// back each drag frame keeps the grab point under the cursor, so the object's pivot does not
    /// jump to the cursor.
    /// </summary>
    Vector3 offset; 

    /// <summary>
    /// Hooks for other scripts, each raised from the matching mouse handler. A field-like event is
    /// null when nobody has subscribed, which is why every call below checks for null first.
    /// </summary>
    public event System.Action ActionDownEvent,ActionMoveEvent,ActionUpEvent;

    void OnMouseDown()
    {
        // Example: the object is at (1, 2, 5) and the cursor maps to (0.4, 1.5, cz), so offset is
        // (0.6, 0.5, 5 - cz). In OnMouseDrag the same depth gives the same cz, so the sum brings z
        // back to 5 while the camera stays put.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden for the whole drag. OnMouseUp shows it again, or OnDestroy does
        // when a step removes this script first.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // The start position lives in the shared GameManager and not on this instance, and
        // OnMouseUp snaps the object back to it. Because it is one field, it holds only the latest
        // press.
        GameManager.Instance.is_old_position = gameObject.transform.position;;
        // GameObject.Find returns only active objects, so an active object named click with an
        // AudioSource must be in the scene. The sound started here is stopped on release.
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // Picking up the cup or the spunch tweens the hand to (-1.44, -0.7) over one second. Only
        // the cup also turns the hand's renderer on, and releasing either item hides it again.
        if (gameObject.transform.name == "cup")        {
            GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -1.44f, "y",-0.7f,  "time", 1f));
        }
        if (gameObject.transform.name == "spunch")
        {
            iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -1.44f, "y", -0.7f, "time", 1f));
        }
    }
	
	
    /// <summary>
    /// Unity calls this every frame while the button stays down after a press on this collider,
    /// even when the mouse does not move. So every step block re-tests each frame, and the scrub
    /// blocks keep adding up for as long as the button is held in place.
    /// </summary>
    void OnMouseDrag() {
        // Maps the cursor to world space at the same depth used at press, then adds offset so the
        // object keeps its grab point.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z); 
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        // Raised after the new position is applied and before any step block reads it.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

        // Cup steps: the left rectangle with scup places the cup, and the right rectangle with
        // b_cup finishes it and hands over to the kettle.
        if(gameObject.transform.name=="cup")
        {
            // Left rectangle, strict on all sides: x in (-3.78, 0.34) and y in (-3.09, -0.26).
            // Example: (-1.0, -1.5) is inside, while x = 0.34 exactly falls in neither this one
            // nor the right one.
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            // scup gates the placing step and is cleared at its end, so the branch
                            // runs once each time the flag is true. This class never sets it true.
                            if (GameManager.Instance.scup == true)
                            {
                                 // Scales the cup to 1 over one second. This is the only scale
                                 // change made to the cup in this class.
                                 iTween.ScaleTo(GameObject.Find("cup"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
                                // A fixed placement overwrites wherever the drag left the cup, and
                                // this is the position the cup keeps.
                                GameObject.Find("cup").transform.position = new Vector2(-1.12f, -2.02f);
                                // Destroy takes effect at the end of the frame, so the rest of
                                // this method still runs this frame and later blocks test the cup
                                // at its new position. Find returns the first active object with
                                // the name, so only one object should be named cup.
                                Destroy(GameObject.Find("cup").GetComponent<Drag>());
                                // With the collider off, no new press can start on the cup.
                                GameObject.Find("cup").GetComponent<BoxCollider>().enabled = false;
                                // Hands control to the kitchenscript on the object named
                                // kitchenobject, calling cups() before callsoap().
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().cups();
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().callsoap();
                                GameManager.Instance.scup = false;
                            }
                            
                        }
                    }
                }
            }
            // Right rectangle: x in (0.34, 4.5) and y in (-3.24, -0.13). Its bounds differ
            // slightly from the left one, and the inequalities are again strict.
            if (gameObject.transform.position.x > 0.34f)
            {
                if (gameObject.transform.position.x < 4.5f)
                {
                    if (gameObject.transform.position.y > - 3.24f)
                    {  
                        if (gameObject.transform.position.y < - 0.13f)
                        {
                            if(GameManager.Instance.b_cup==true)
                            {
                                // The Drag is removed but the collider stays on, unlike the
                                // placing step. The cup's mesh is hidden and the object named bcup
                                // is shown in its place.
                                Destroy(GameObject.Find("cup").GetComponent<Drag>());
                                GameObject.Find("cup").GetComponent<MeshRenderer>().enabled = false;
                                GameObject.Find("bcup").GetComponent<MeshRenderer>().enabled = true;
                                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
                                // Closing the cup's soap and scrub flags stops those blocks from
                                // firing for the cup. Setting bket false keeps the kettle's
                                // finishing branch shut until that flag is set true again.
                                GameManager.Instance.spunchcup = false;
                                GameManager.Instance.soapcup = false;
                                GameManager.Instance.bket = false;
                                print("cups");
                                GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
                                // The pingpong loop scales the kettle between its current scale
                                // and 1.2 with no end time. The kettle's placing step later tweens
                                // it back to scale 1.
                                iTween.ScaleTo(GameObject.Find("kettle"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));
                                // Turning the kettle's collider on lets it receive mouse events.
                                // soapket and spunchket open the kettle's soap and scrub blocks,
                                // but sket, which gates the kettle's placing step, is not set
                                // here.
                                GameObject.Find("kettle").GetComponent<BoxCollider>().enabled = true;
                                GameManager.Instance.soapket = true;
                                GameManager.Instance.spunchket = true;
                            }

                        }
                    }
                }
            }
        }

        // Soap step for the cup: the soap is in the left rectangle and soapcup is true.
        if (gameObject.transform.name == "soap")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.soapcup == true)
                            {
                                // No time key is passed, so iTween uses its default duration for
                                // this hand move.
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",-1.44f,"y",-0.7f));
                                // Removing the soap's Drag ends this block for good, so soapcup
                                // needs no clearing here. The cup's finishing step clears it
                                // later. The soap blocks for later items can run only if a Drag is
                                // on the soap again.
                                Destroy(GameObject.Find("soap").GetComponent<Drag>());
                                GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
                                // The soap is pinned at (-2.03, -1.35) and tweened to scale 1
                                // within 0.1 seconds.
                                GameObject.Find("soap").transform.position = new Vector2(-2.03f, -1.35f);
                                iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                
                                
                                print("soapcups");
                                // soap_work on kitchenscript takes over once the soap is placed.
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().soap_work();
                               
                                }
                            }
                        }
                    }
                }
            }

        // Scrub step for the cup: holding the spunch in the left rectangle raises the alpha of the
        // s_cup sprite each frame until it passes 1.
        if (gameObject.transform.name == "spunch")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.spunchcup == true)
                            {
                                // Without this check, Play would run every frame and restart the
                                // clip from its beginning each time.
                                if (!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
                                }
                                // Hides the hand that OnMouseDown tweened in for the spunch.
                                GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
                                // Sets RGB to white and raises alpha by 0.005 per frame. Example:
                                // starting from alpha 0, it takes about 201 held frames to pass 1,
                                // roughly three and a half seconds at 60 frames per second.
                                GameObject.Find("s_cup").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s_cup").GetComponent<tk2dSprite>().color.a + 0.005f);
                                // The test is strictly greater than 1, so an alpha that lands on
                                // exactly 1 needs one more frame.
                                if (GameObject.Find("s_cup").GetComponent<tk2dSprite>().color.a > 1)
                                {
                                    // The drop object is hidden and reparented under the soap at
                                    // local (0.18, 0.54), so from now on it moves with the soap.
                                    GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
                                    GameObject.Find("drop").transform.parent = GameObject.Find("soap").transform;
                                    GameObject.Find("drop").transform.localPosition = new Vector2(0.18f, 0.54f);

                                    // The spunch loses its Drag and collider and is tweened to
                                    // (-4.12, -2.09) over one second. With no release snap-back it
                                    // stays there.
                                    Destroy(GameObject.Find("spunch").GetComponent<Drag>());
                                    GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -4.12f, "y", -2.09f, "time", 1f));
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
                                    // Turning tap1 to z = -40, starting the water particles and
                                    // playing tapwater all happen in the frame the scrub
                                    // completes.
                                    iTween.RotateTo(GameObject.Find("tap1"), iTween.Hash("z", -40f, "time", 1f));
                                    GameObject.Find("water").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("tapwater").GetComponent<AudioSource>().Play();
                                    // The cup marks completion in sop. The kettle, juicer, pan and
                                    // spoon branches use cket, cjuice, cpan and cspoon instead.
                                    GameManager.Instance.sop = true;
                                 Debug.Log("colord" + GameManager.Instance.sop);
                                }
                            }
                        }
                    }
                }
            }
        }

        // Kettle steps follow the cup's pattern: the left rectangle with sket places it, and the
        // right rectangle with bket finishes it and hands over to the juicer.
        if(gameObject.transform.name=="kettle")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if(GameManager.Instance.sket==true)
                            {
                                Debug.Log("kettle1");
                                iTween.ScaleTo(GameObject.Find("kettle"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
                                // Unlike the cup, the kettle is placed through localPosition,
                                // which equals world position only when its parent sits at the
                                // origin with no rotation or scale.
                                GameObject.Find("kettle").transform.localPosition = new Vector2(-1.19f, -1.89f);
                                Destroy(GameObject.Find("kettle").GetComponent<Drag>());
                                GameObject.Find("kettle").GetComponent<BoxCollider>().enabled = false;
                                // Calls the same two kitchenscript methods as the cup's placing
                                // step, in the same order.
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().cups();
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().callsoap();

                                // Clearing sket makes the placing branch run once per time the
                                // flag is true.
                                GameManager.Instance.sket = false;
                            }
                        }
                    }
                }
            }
            if (gameObject.transform.position.x > 0.34f)
            {
                if (gameObject.transform.position.x < 4.5f)
                {
                    if (gameObject.transform.position.y > -3.24f)
                    {
                        if (gameObject.transform.position.y < -0.13f)
                        {
                            // bket is set false by the cup's finishing step, so this branch stays
                            // shut until bket is true again.
                            if(GameManager.Instance.bket==true)
                            {
                                Destroy(GameObject.Find("kettle").GetComponent<Drag>());
                                // Swaps the kettle's mesh for bkettle's and plays the same star
                                // particles and completion sound as the cup.
                                GameObject.Find("kettle").GetComponent<MeshRenderer>().enabled = false;
                                GameObject.Find("bkettle").GetComponent<MeshRenderer>().enabled = true;
                                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
                                // Closes the kettle's soap and scrub flags and shuts the juicer's
                                // finishing flag.
                                GameManager.Instance.soapket = false;
                                GameManager.Instance.spunchket = false;
                                GameManager.Instance.bjuicer = false;
                                // Then it pulses the juicer, turns its collider on, and opens the
                                // juicer's soap and scrub flags.
                                iTween.ScaleTo(GameObject.Find("juicer"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));
                                GameObject.Find("juicer").GetComponent<BoxCollider>().enabled = true;
                                GameManager.Instance.soapjuice = true;
                                GameManager.Instance.spunchjuice = true;
                            }
                        }
                    }
                }
            }
        }

        // Soap step for the kettle: the same as the cup's but gated by soapket and without the
        // hand move. Each soap block is tested in turn in the same frame, so if several soap flags
        // are true at once, each matching block runs and soap_work is called once per block.
        if (gameObject.transform.name == "soap")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.soapket == true)
                            {
                                Destroy(GameObject.Find("soap").GetComponent<Drag>());
                                GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("soap").transform.position = new Vector2(-2.03f, -1.35f);
                                iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().soap_work();
                                
                            }
                        }
                    }
                }
            }
        }

        // Scrub step for the kettle on the s_kettle sprite. Unlike the cup's step it leaves the
        // hand renderer alone, and it sets cket when the alpha passes 1.
        if (gameObject.transform.name == "spunch")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if(GameManager.Instance.spunchket==true)
                            {
                                if (!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
                                }
                                GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color.a + 0.005f);
                                // The same strict alpha-above-1 test as the cup. Below that, only
                                // the sound and the alpha change.
                                if(GameObject.Find("s_kettle").GetComponent<tk2dSprite>().color.a>1)
                                {
                                    GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
                                    GameObject.Find("drop").transform.parent = GameObject.Find("soap").transform;
                                    GameObject.Find("drop").transform.localPosition = new Vector2(0.18f, 0.54f);
                                    Destroy(GameObject.Find("spunch").GetComponent<Drag>());
                                   
                                    GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
                                    iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -4.12f, "y", -2.09f,"time",1f));
                                    iTween.RotateTo(GameObject.Find("tap1"), iTween.Hash("z", -40f, "time", 1f));
                                    GameObject.Find("water").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("tapwater").GetComponent<AudioSource>().Play();
                                    // cket records that the kettle's scrub is done.
                                    GameManager.Instance.cket = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Juicer steps: sjuicer places it at world (-1.12, -2.02), the same spot as the cup, and
        // bjuicer finishes it and hands over to the pan.
        if(gameObject.transform.name=="juicer")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            // sjuicer is cleared at the end of this branch, and this class never
                            // sets it true.
                            if (GameManager.Instance.sjuicer == true)
                            {
                                
                                 iTween.ScaleTo(GameObject.Find("juicer"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
                                GameObject.Find("juicer").transform.position = new Vector2(-1.12f, -2.02f);
                                Destroy(GameObject.Find("juicer").GetComponent<Drag>());
                                GameObject.Find("juicer").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().cups();
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().callsoap();
                                GameManager.Instance.sjuicer = false;
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.position.x > 0.34f)
            {
                if (gameObject.transform.position.x < 4.5f)
                {
                    if (gameObject.transform.position.y > -3.24f)
                    {
                        if (gameObject.transform.position.y < -0.13f)
                        {
                            // bjuicer is shut by the kettle's finishing step, so this branch waits
                            // until the flag is true again.
                            if (GameManager.Instance.bjuicer == true)
                            {
                                print("juice");
                                Destroy(GameObject.Find("juicer").GetComponent<Drag>());
                                GameObject.Find("juicer").GetComponent<MeshRenderer>().enabled = false;
                                GameObject.Find("bjuicer").GetComponent<MeshRenderer>().enabled = true;
                                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
                                // Closes the juicer's soap and scrub flags and shuts b_pan. It
                                // then pulses the pan, turns on its collider, and opens soappan
                                // and spunchpan.
                                GameManager.Instance.soapjuice = false;
                                GameManager.Instance.spunchjuice = false;
                                GameManager.Instance.b_pan = false;
                                iTween.ScaleTo(GameObject.Find("pan"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                                GameObject.Find("pan").GetComponent<BoxCollider>().enabled = true;
                                GameManager.Instance.soappan = true;
                                GameManager.Instance.spunchpan = true;
                            }

                        }
                    }
                }
            }
        }
        // Soap step for the juicer, gated by soapjuice.
        if (gameObject.transform.name == "soap")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.soapjuice == true)
                            {
                                Destroy(GameObject.Find("soap").GetComponent<Drag>());
                                GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("soap").transform.position = new Vector2(-2.03f, -1.35f);
                                iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().soap_work();
                                
                            }
                        }
                    }
                }
            }
        }


        // Scrub step for the juicer on the s_juicer sprite. It sets cjuice when the alpha passes
        // 1.
        if (gameObject.transform.name == "spunch")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.spunchjuice == true)
                            {
                                if (!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
                                }
                                // The same 0.005-per-frame alpha increase, with RGB forced to
                                // white.
                                GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color = 
                                new Color(1f, 1f, 1f,
                                GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color.a + 0.005f);
                                 if(GameObject.Find("s_juicer").GetComponent<tk2dSprite>().color.a > 1)
                                {
                                    GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
                                    GameObject.Find("drop").transform.parent = GameObject.Find("soap").transform;
                                    GameObject.Find("drop").transform.localPosition = new Vector2(0.18f, 0.54f);
                                    Destroy(GameObject.Find("spunch").GetComponent<Drag>());
                                   
                                    GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -4.12f, "y", -2.09f, "time", 1f));
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
                                    iTween.RotateTo(GameObject.Find("tap1"), iTween.Hash("z", -40f, "time", 1f));
                                    GameObject.Find("water").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("tapwater").GetComponent<AudioSource>().Play();
                                    GameManager.Instance.cjuice = true;
                                }
                            }
                        }
                    }
                }
            }
        }


        // Pan steps: span places it at world (-1.12, -2.02), and b_pan finishes it and hands over
        // to the spoon.
        if (gameObject.transform.name=="pan")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            // span is cleared at the end of this branch, so placing runs once per
                            // time the flag is true.
                            if (GameManager.Instance.span == true)
                            {
                                 iTween.ScaleTo(GameObject.Find("pan"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
                                GameObject.Find("pan").transform.position = new Vector2(-1.12f, -2.02f);
                                Destroy(GameObject.Find("pan").GetComponent<Drag>());
                                GameObject.Find("pan").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().cups();
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().callsoap();
                                GameManager.Instance.span = false;
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.position.x > 0.34f)
            {
                if (gameObject.transform.position.x < 4.5f)
                {
                    if (gameObject.transform.position.y > -3.24f)
                    {
                        if (gameObject.transform.position.y < -0.13f)
                        {
                            // b_pan is shut by the juicer's finishing step and must be true again
                            // before this branch can run.
                            if (GameManager.Instance.b_pan == true)
                            {
                                Destroy(GameObject.Find("pan").GetComponent<Drag>());
                                GameObject.Find("pan").GetComponent<MeshRenderer>().enabled = false;
                                GameObject.Find("bpan").GetComponent<MeshRenderer>().enabled = true;
                                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                                GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
                                // Closes the pan's scrub and soap flags and shuts b_spoon. It then
                                // pulses the spoon, turns on its collider, and opens spunchspoon
                                // and soapspoon.
                                GameManager.Instance.spunchpan = false;
                                GameManager.Instance.soappan = false;
                                GameManager.Instance.b_spoon = false;
                                iTween.ScaleTo(GameObject.Find("spoon"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                                GameObject.Find("spoon").GetComponent<BoxCollider>().enabled = true;
                                GameManager.Instance.spunchspoon = true;
                                GameManager.Instance.soapspoon = true;
                            }

                        }
                    }
                }
            }
        }

        // Soap step for the pan, gated by soappan.
        if (gameObject.transform.name == "soap")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.soappan == true)
                            {
                                Destroy(GameObject.Find("soap").GetComponent<Drag>());
                                GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("soap").transform.position = new Vector2(-2.03f, -1.35f);
                                iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().soap_work();
                                
                            }
                        }
                    }
                }
            }
        }


        // Scrub step for the pan on the s_pan sprite. It sets cpan when the alpha passes 1.
        if (gameObject.transform.name == "spunch")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.spunchpan == true)
                            {
                                if (!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
                                }
                                // Same alpha increase as the other scrub steps.
                                GameObject.Find("s_pan").GetComponent<tk2dSprite>().color 
                                = new Color(1f, 1f, 1f, GameObject.Find("s_pan").GetComponent<tk2dSprite>().color.a + 0.005f);
                                if (GameObject.Find("s_pan").GetComponent<tk2dSprite>().color.a > 1)
                                {
                                    GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
                                    GameObject.Find("drop").transform.parent = GameObject.Find("soap").transform;
                                    GameObject.Find("drop").transform.localPosition = new Vector2(0.18f, 0.54f);
                                    Destroy(GameObject.Find("spunch").GetComponent<Drag>());
                                   
                                    GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
                                    iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -4.12f, "y", -2.09f, "time", 1f));
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
                                    iTween.RotateTo(GameObject.Find("tap1"), iTween.Hash("z", -40f, "time", 1f));
                                    GameObject.Find("water").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("tapwater").GetComponent<AudioSource>().Play();
                                    GameManager.Instance.cpan = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Spoon steps: sspoon places it, and b_spoon finishes it and ends the item chain.
        if(gameObject.transform.name=="spoon"){
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.sspoon == true)
                            {
                                iTween.ScaleTo(GameObject.Find("spoon"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
                                // Placed through localPosition at (-1.69, -1.79), a different spot
                                // from the other items and relative to the spoon's parent.
                                GameObject.Find("spoon").transform.localPosition = new Vector2(-1.69f, -1.79f);
                                Destroy(GameObject.Find("spoon").GetComponent<Drag>());
                                GameObject.Find("spoon").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().cups();
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().callsoap();
                                GameManager.Instance.sspoon = false;
                            }

                        }
                    }
                }
            }
            if (gameObject.transform.position.x > 0.34f)
            {
                if (gameObject.transform.position.x < 4.5f)
                {
                    if (gameObject.transform.position.y > -3.24f)
                    {
                        if (gameObject.transform.position.y < -0.13f)
                        {
                            // Finishing the spoon plays no stars or completion sound and opens no
                            // next item. Instead it shows the hand at (2.014, 1.78) and switches
                            // on the object named crack.
                            if (GameManager.Instance.b_spoon == true)
                            {
                                Destroy(GameObject.Find("spoon").GetComponent<Drag>());
                                GameObject.Find("spoon").GetComponent<MeshRenderer>().enabled = false;
                                GameObject.Find("bspoon").GetComponent<MeshRenderer>().enabled = true;
                                GameManager.Instance.spunchspoon = false;
                                GameManager.Instance.soapspoon = false;
                                // The hand is tweened and shown here even though OnMouseDown never
                                // touched it for the spoon.
                                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 2.014f, "y", 1.78f, "time", 1f));
                                GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
                                iTween.ScaleTo(GameObject.Find("crack"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
                                // crack pulses with the same looping scale as the earlier items,
                                // but what becomes active is its tk2dButton and not a collider.
                                GameObject.Find("crack").GetComponent<tk2dButton>().enabled = true;

                            }

                        }
                    }
                }
            }
        }

        // Soap step for the spoon, gated by soapspoon.
        if (gameObject.transform.name == "soap")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.soapspoon == true)
                            {
                                Destroy(GameObject.Find("soap").GetComponent<Drag>());
                                GameObject.Find("soap").GetComponent<BoxCollider>().enabled = false;
                                GameObject.Find("soap").transform.position = new Vector2(-2.03f, -1.35f);
                                iTween.ScaleTo(GameObject.Find("soap"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.1f));
                                
                                GameObject.Find("kitchenobject").GetComponent<kitchenscript>().soap_work();
                                
                            }
                        }
                    }
                }
            }
        }


        // Scrub step for the spoon on the s_spoon sprite. It sets cspoon when the alpha passes 1.
        if (gameObject.transform.name == "spunch")
        {
            if (gameObject.transform.position.x > -3.78f)
            {
                if (gameObject.transform.position.x < 0.34f)
                {
                    if (gameObject.transform.position.y > -3.09f)
                    {
                        if (gameObject.transform.position.y < -0.26f)
                        {
                            if (GameManager.Instance.spunchspoon == true)
                            {
                                if (!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
                                {
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
                                }
                                // Same alpha increase as the other scrub steps.
                                GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color
                                = new Color(1f, 1f, 1f, GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color.a + 0.005f);
                                if (GameObject.Find("s_spoon").GetComponent<tk2dSprite>().color.a > 1)
                                {
                                    GameObject.Find("drop").GetComponent<MeshRenderer>().enabled = false;
                                    GameObject.Find("drop").transform.parent = GameObject.Find("soap").transform;
                                    GameObject.Find("drop").transform.localPosition = new Vector2(0.18f, 0.54f);
                                    Destroy(GameObject.Find("spunch").GetComponent<Drag>());
                                    
                                    GameObject.Find("spunch").GetComponent<BoxCollider>().enabled = false;
                                    GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
                                    iTween.MoveTo(GameObject.Find("spunch"), iTween.Hash("x", -4.12f, "y", -2.09f, "time", 1f));
                                    iTween.RotateTo(GameObject.Find("tap1"), iTween.Hash("z", -40f, "time", 1f));
                                    GameObject.Find("water").GetComponent<ParticleSystem>().Play();
                                    GameObject.Find("tapwater").GetComponent<AudioSource>().Play();
                                    // cspoon records that the spoon's scrub is done.
                                    GameManager.Instance.cspoon = true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this when the button is released after a press on this collider, even if the
    /// cursor has left it.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        
           
        // Subscribers are told before the snap-back, so they still see the drop position.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Every release that finds this script still present returns the object to where the last
        // press stored it.
        gameObject.transform.position = GameManager.Instance.is_old_position;
        GameObject.Find("click").GetComponent<AudioSource>().Stop();
        // The cup and the spunch hide the hand on release. Other items do not touch it here.
        if (gameObject.transform.name == "cup")
        {
            GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
        }

        if (gameObject.transform.name == "spunch")
        {
            GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
        }

    }

    // Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the click here.
    void OnDestroy()
    {
        // Acts only while the cursor is still hidden, so removing the script after a normal
        // release leaves the cursor and the click sound alone.
        if (!Cursor.visible)
        {
            Cursor.visible = true;
            GameObject.Find("click").GetComponent<AudioSource>().Stop();
        }
    }
}
