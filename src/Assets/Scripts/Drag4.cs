/*
 * Lets the player drag a scene object with the mouse and drop it inside a fixed rectangle to
 * advance a staged sequence of steps. OnMouseDown records the grab offset and the start position,
 * sets GameManager selection fields from the object's name, and moves a "hand" hint object.
 * OnMouseDrag moves the object each frame, then tests its tag or name against one drop rectangle
 * and runs that step's effects. OnMouseUp sends an undropped object back to the start position. A
 * successful drop usually destroys this component, so the release handler never runs and OnDestroy
 * restores the cursor instead. Progress counters live on the GameManager singleton and are shared
 * by every Drag4; each completes at 7 and is then set to 8.
 */
using UnityEngine;
using System;

//This class demonstrates one way of dragging a game object in unity.
	[RequireComponent(typeof(BoxCollider))]
	public class Drag4 : MonoBehaviour
	{
	
			/// <summary>
			/// Only its z is read, as the depth handed to ScreenToWorldPoint on press and drag;
			/// nothing in this class writes it, so that depth stays at the Vector3 default of zero.
			/// </summary>
			private Vector3 screenPoint;
			/// <summary>
			/// World-space gap between the object and the pointer at press time, added back on
			/// every drag frame so the object keeps the spot where it was grabbed: object at (1,2)
			/// with the pointer mapping to (0.5,1.5) gives (0.5,0.5), and a later pointer point of
			/// (2,2) puts the object at (2.5,2.5).
			/// </summary>
			private Vector3 offset;
				/// <summary>
				/// Local position a pin snaps to when dropped on its target; this class only reads
				/// it, so it has to be set from outside for each pin.
				/// </summary>
				public Vector3 pos;
			/// <summary>
			/// Optional hooks raised on press, on each drag frame after the move, and on release;
			/// each is checked for null first, so having no subscriber is fine.
			/// </summary>
			public event Action ActionDownEvent;
			public event Action ActionMoveEvent;
			public event Action ActionUpEvent;
				/// <summary>
				/// Runs once when a press lands on this object's collider. Besides the offset and
				/// start position, it stores selection numbers from the object's name that the drop
				/// branches in OnMouseDrag read later, and it points the hand hint toward where the
				/// object belongs.
				/// </summary>
				void OnMouseDown ()
				{
						offset = this.gameObject.transform.position - 
						Camera.main.ScreenToWorldPoint (new Vector3 (
						Input.mousePosition.x,
						Input.mousePosition.y, 
						screenPoint.z));
					// Hidden for the drag; shown again in OnMouseUp, or in OnDestroy when a drop
					// removes this script first.
					Cursor.visible=false;
						if (ActionDownEvent != null) {
								ActionDownEvent ();
						}
					
					// Shared by every Drag4 because it lives on the singleton; OnMouseUp moves the
					// object back here, so each press must overwrite it before its own release.
					GameManager.Instance.is_old_position = this.gameObject.transform.position;
					// The click sound runs from press to release; the scene needs an active object
					// named click with an AudioSource, or this line throws.
					GameObject.Find("click").GetComponent<AudioSource>().Play();
					// td1..td7 store 1..7 in dress; a later tdress drop reveals the object named d
					// plus that number.
					if(this.gameObject.transform.name=="td1")
					{
						GameManager.Instance.dress=1;
					}
					if(this.gameObject.transform.name=="td2")
					{
						GameManager.Instance.dress=2;
					}
					if(this.gameObject.transform.name=="td3")
					{
						GameManager.Instance.dress=3;
					}
					if(this.gameObject.transform.name=="td4")
					{
						GameManager.Instance.dress=4;
					}
					if(this.gameObject.transform.name=="td5")
					{
						GameManager.Instance.dress=5;
					}
					if(this.gameObject.transform.name=="td6")
					{
						GameManager.Instance.dress=6;
					}
					if(this.gameObject.transform.name=="td7")
					{
						GameManager.Instance.dress=7;
					}
				
				
					// d1..d7 store 1..7 in t_move; a later mdress drop reveals td plus that number
					// and moves it to a fixed spot.
					if(this.gameObject.transform.name=="d1")
					{
						GameManager.Instance.t_move=1;
					}
					if(this.gameObject.transform.name=="d2")
					{
						GameManager.Instance.t_move=2;
					}
					if(this.gameObject.transform.name=="d3")
					{
						GameManager.Instance.t_move=3;
					}
					if(this.gameObject.transform.name=="d4")
					{
						GameManager.Instance.t_move=4;
					}
					if(this.gameObject.transform.name=="d5")
					{
						GameManager.Instance.t_move=5;
					}
					if(this.gameObject.transform.name=="d6")
					{
						GameManager.Instance.t_move=6;
					}
					if(this.gameObject.transform.name=="d7")
					{
						GameManager.Instance.t_move=7;
					}
				
				
				
				
				// hd1..hd7 store 1..7 in d_move, the field a ddress drop reads to pick which hang
				// object to show; a tdress drop also counts up in this same field.
				if(this.gameObject.transform.name=="hd1")
				{
					GameManager.Instance.d_move=1;
				}
				if(this.gameObject.transform.name=="hd2")
				{
					GameManager.Instance.d_move=2;
				}
				if(this.gameObject.transform.name=="hd3")
				{
					GameManager.Instance.d_move=3;
				}
				if(this.gameObject.transform.name=="hd4")
				{
					GameManager.Instance.d_move=4;
				}
				if(this.gameObject.transform.name=="hd5")
				{
					GameManager.Instance.d_move=5;
				}
				if(this.gameObject.transform.name=="hd6")
				{
					GameManager.Instance.d_move=6;
				}
				if(this.gameObject.transform.name=="hd7")
				{
					GameManager.Instance.d_move=7;
				}
				
				// Pressing shower1 starts its water particles and sound; release stops only the
				// particles.
				if(this.gameObject.transform.name=="shower1")
				{
					GameObject.Find("swater").GetComponent<ParticleSystem>().Play();
				GameObject.Find("shower_s").GetComponent<AudioSource>().Play();
				}
				// The hand hint glides over one second to a fixed x and y per tag or name, close
				// to the drop rectangles tested in OnMouseDrag; its z is left unchanged.
				if(this.gameObject.transform.tag=="tdress")
				   {
					   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-0.97f,"y",0.03f,"time",1));
				   }
				if(this.gameObject.transform.tag=="mdress")
				   {
					   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.05f,"y",-0.63f,"time",1));
				   }
				if(this.gameObject.transform.tag=="ddress")
				   {
					   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-1.56f,"y",1.7f,"time",1));
				   }
				if(this.gameObject.transform.name=="item")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-1.38f,"y",0.72f,"time",1));
				}
				if(this.gameObject.transform.name=="item1")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-1.38f,"y",0.72f,"time",1));
				}
				if(this.gameObject.transform.name=="soap")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-2.79f,"y",1.52f,"time",1));
				}
				if(this.gameObject.transform.name=="spunch")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-2.79f,"y",1.52f,"time",1));
				}
				if(this.gameObject.transform.name=="powder")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",1.79f,"y",-0.56f,"time",1));
				}
				if(this.gameObject.transform.name=="brush")
				{
					iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",1.79f,"y",-0.56f,"time",1));
				}
				// Pins also make the hand visible again, since tdress drops and pin releases hide
				// it, and they start the separate click1 sound.
				if(this.gameObject.transform.tag=="pins")
			   {
				   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.55f,"y",1.28f,"time",1));
				   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
				   GameObject.Find("click1").GetComponent<AudioSource>().Play();
			   }
				if(this.gameObject.transform.tag=="d_pins")
			   {
				   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",0.35f,"y",1.0f,"time",1));
				   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
				   GameObject.Find("click1").GetComponent<AudioSource>().Play();
			   }
					
				}

				/// <summary>
				/// Unity calls this every frame while a press that began on this object is held.
				/// The object follows the pointer, then its tag or name picks one drop rectangle;
				/// each nested chain of strict comparisons is the test lowX &lt; x &lt; highX and
				/// lowY &lt; y &lt; highY on the world position just set.
				/// </summary>
				void OnMouseDrag ()
				{
						Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x,
		                  Input.mousePosition.y, screenPoint.z);
					Vector3 dragPos = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
					
						transform.position =dragPos;
				if(ActionMoveEvent!=null)
					{
						ActionMoveEvent();
					}
				// A tdress dropped in x (-1.88,-0.63), y (-1.35,0.11) is consumed: its renderer
				// and collider go off and, with this script destroyed, OnMouseUp never snaps it
				// back.
				if(this.gameObject.transform.tag=="tdress")
				   {
					   if(this.gameObject.transform.position.x>- 1.88f)
					   {
						   if(this.gameObject.transform.position.x<-0.63f)
						   {
							   if(this.gameObject.transform.position.y>-1.35f)
							   {
								   if(this.gameObject.transform.position.y<0.11f)
								   {
									   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
									   iTween.RotateTo(GameObject.Find("mfront"),iTween.Hash("z",-120,"time",1));
									   // Destroy takes effect after this frame's update, so the
									   // remaining lines of this call still run with the component
									   // in place.
									   Destroy(this.gameObject.GetComponent<Drag4>());
									   this.gameObject.GetComponent<MeshRenderer>().enabled=false;
									   this.gameObject.GetComponent<BoxCollider>().enabled=false;
									   // Counts this drop; the completion check below fires once
									   // the field reaches 7.
									   GameManager.Instance.d_move++;
									   
									   // Reveals d1..d7 according to the dress set by the last td
									   // press; a value outside 1..7 reveals nothing.
									   if(GameManager.Instance.dress==1)
									   {
										   GameObject.Find("d1").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==2)
									   {
										   GameObject.Find("d2").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==3)
									   {
										   GameObject.Find("d3").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==4)
									   {
										   GameObject.Find("d4").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==5)
									   {
										   GameObject.Find("d5").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==6)
									   {
										   GameObject.Find("d6").GetComponent<MeshRenderer>().enabled=true;
									   }
									    if(GameManager.Instance.dress==7)
									   {
										   GameObject.Find("d7").GetComponent<MeshRenderer>().enabled=true;
									   }
									   
									   
									   // Completion: mfront rotates back, star and sound play, Of
									   // grows and its button becomes clickable, and the hand
									   // points at it. Setting 8 keeps later increments from
									   // landing on 7 again, so this runs once.
									   if(GameManager.Instance.d_move==7)
									   {
									    iTween.RotateTo(GameObject.Find("mfront"),iTween.Hash("z",0,"time",1));
										   GameObject.Find("star").GetComponent<ParticleSystem>().Play();
										GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
										iTween.ScaleTo(GameObject.Find("Of"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1));
										   GameObject.Find("Of").GetComponent<tk2dButton>().enabled=true;
										   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=true;
										   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-1.04,"y",1.12f,"time",1));
										   GameManager.Instance.d_move=8;
									   }
								   }
							   }
						   }
					   }
				   }
				   // mdress rectangle is x (0.55,2.99), y (-2.40,-0.57). Only the renderer is
				   // turned off here; the collider stays enabled, but with this script destroyed
				   // no drag handling comes from it any more.
				   if(this.gameObject.transform.tag=="mdress")
				   {
					   if(this.gameObject.transform.position.x>0.55f)
					   {
						   if(this.gameObject.transform.position.x<2.99f)
						   {
							   if(this.gameObject.transform.position.y>-2.40f)
							   {
								   if(this.gameObject.transform.position.y < -0.57f)
								   {
									   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
									   Destroy(this.gameObject.GetComponent<Drag4>());
									   this.gameObject.GetComponent<MeshRenderer>().enabled=false;
									 
									   GameManager.Instance.m_move++;
									 
									    // Shows the td object chosen by t_move and places it at
									    // its own fixed point; assigning a Vector2 to position
									    // sets z to 0.
									    if(GameManager.Instance.t_move==1)
									   {
										   GameObject.Find("td1").GetComponent<MeshRenderer>().enabled=true;
										GameObject.Find("td1").transform.position = new Vector2(1.97f,-1.98f);
									   }
									   if(GameManager.Instance.t_move==2)
									   {
										   GameObject.Find("td2").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td2").transform.position = new Vector2(1.94f,-2.01f);
										   
									   }
									    if(GameManager.Instance.t_move==3)
									   {
										   GameObject.Find("td3").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td3").transform.position = new Vector2(2.04f,-1.92f);
									   }
									    if(GameManager.Instance.t_move==4)
									   {
										   GameObject.Find("td4").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td4").transform.position = new Vector2(1.44f,-1.86f);
									   }
									    if(GameManager.Instance.t_move==5)
									   {
										   GameObject.Find("td5").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td5").transform.position = new Vector2(1.01f,-1.61f);
									   }
									    if(GameManager.Instance.t_move==6)
									   {
										   GameObject.Find("td6").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td6").transform.position = new Vector2(2.54f,-1.7f);
									   }
									    if(GameManager.Instance.t_move==7)
									   {
										   GameObject.Find("td7").GetComponent<MeshRenderer>().enabled=true;
										   GameObject.Find("td7").transform.position = new Vector2(0.66f,-1.63f);
									   }
									   // Seventh mdress drop: completion effects play and p1..p7
									   // get their colliders enabled and pulse toward scale
									   // (0.8,1.2,1) in an endless ping-pong; the loop needs
									   // active objects named p1 through p7. Setting 8 prevents a
									   // repeat.
									   if(GameManager.Instance.m_move==7)
									   {
										   GameObject.Find("star").GetComponent<ParticleSystem>().Play();
										GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
									       iTween.RotateTo(GameObject.Find("mfront"),iTween.Hash("z",0,"time",1));
										   
										   for(int i=1;i<=7;i++)
										   {
											   GameObject.Find("p"+i).GetComponent<BoxCollider>().enabled=true;
											   iTween.ScaleTo(GameObject.Find("p"+i),iTween.Hash("scale",new Vector3(0.8f,1.2f,1),"looptype",iTween.LoopType.pingPong));
										   }
										   GameManager.Instance.m_move=8;
									   }
								   }
							   }
						   }
					   }
				   }
				   // ddress accepts nearly the whole view, x (-4.7,4.62), y (-1.74,1.58); the drop
				   // is counted in d_hang, while d_move selects which of hang1..hang7 to show.
				   if(this.gameObject.transform.tag=="ddress")
				   {
					   if(this.gameObject.transform.position.x > -4.7f)
					   {
						   if(this.gameObject.transform.position.x<4.62f)
						   {
							   if(this.gameObject.transform.position.y > -1.74f)
							   {
								   if(this.gameObject.transform.position.y < 1.58f)
								   {
									   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
									   Destroy(this.gameObject.GetComponent<Drag4>());
									   this.gameObject.GetComponent<MeshRenderer>().enabled=false;
									   this.gameObject.GetComponent<BoxCollider>().enabled=false;
									  
									   GameManager.Instance.d_hang++;
									   if(GameManager.Instance.d_move==1)
									   {
										   GameObject.Find("hang1").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==2)
									   {
										   GameObject.Find("hang2").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==3)
									   {
										   GameObject.Find("hang3").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==4)
									   {
										   GameObject.Find("hang4").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==5)
									   {
										   GameObject.Find("hang5").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==6)
									   {
										   GameObject.Find("hang6").GetComponent<MeshRenderer>().enabled=true;
									   }
									   if(GameManager.Instance.d_move==7)
									   {
										   GameObject.Find("hang7").GetComponent<MeshRenderer>().enabled=true;
									   }
									   // After seven hangs the tub slides off to x -8, starting
									   // half a second later, and d_hang is set to 8 so this runs
									   // once.
									   if(GameManager.Instance.d_hang==7)
									   {
										   GameObject.Find("star").GetComponent<ParticleSystem>().Play();
										GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
										iTween.MoveTo(GameObject.Find("tub"),iTween.Hash("x",-8,"time",1,"delay",0.5f));
										   GameManager.Instance.d_hang=8;
									   }
									   
								   }
							   }
						   }
					   }
				   }
				   // item and item1 share the rectangle x (-2.21,-0.94), y (-0.59,1.15) and form a
				   // chain: each success hides itself, shows its c-prefixed counterpart, and
				   // enables the collider of the next object, which is what lets that object
				   // receive presses.
				   if(this.gameObject.transform.name=="item")
				   {
					   if(this.gameObject.transform.position.x>-2.21f)
					   {
						   if(this.gameObject.transform.position.x<-0.94f)
						   {
							   if(this.gameObject.transform.position.y>-0.59f)
							   {
								   if(this.gameObject.transform.position.y<1.15f)
								   {
									   // These name-based branches address the object through
									   // GameObject.Find instead of this.gameObject, so they
									   // depend on that lookup returning this same object.
									   Destroy(GameObject.Find("item").GetComponent<Drag4>());
									   GameObject.Find("citem").GetComponent<MeshRenderer>().enabled=true;
									   GameObject.Find("item").GetComponent<MeshRenderer>().enabled=false;
									    GameObject.Find("star").GetComponent<ParticleSystem>().Play();
									GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
									   GameObject.Find("item").GetComponent<BoxCollider>().enabled=false;
									   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-3.29f,"y",0.2f,"time",1));
									   GameObject.Find("item1").GetComponent<BoxCollider>().enabled=true;
								   }
							   }
						   }
					   }
				   }
				   if(this.gameObject.transform.name=="item1")
				   {
					   if(this.gameObject.transform.position.x>-2.21f)
					   {
						   if(this.gameObject.transform.position.x<-0.94f)
						   {
							   if(this.gameObject.transform.position.y>-0.59f)
							   {
								   if(this.gameObject.transform.position.y<1.15f)
								   {
									   Destroy(GameObject.Find("item1").GetComponent<Drag4>());
									   GameObject.Find("citem1").GetComponent<MeshRenderer>().enabled=true;
									   GameObject.Find("item1").GetComponent<MeshRenderer>().enabled=false;
									    GameObject.Find("star").GetComponent<ParticleSystem>().Play();
									GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
									   GameObject.Find("item1").GetComponent<BoxCollider>().enabled=false;
									   // item1's success brings the soap and the hand into view
									   // and enables the soap's collider, opening the next step.
									   iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",3.38f,"y",-2.05f,"time",1));
									   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",3.94f,"y",-1.23f,"time",1));
									   GameObject.Find("soap").GetComponent<BoxCollider>().enabled=true;
								   }
							   }
						   }
					   }
				   }
				// soap and spunch share x (-4.01,-1.39), y (-0.69,2.72). A soap drop snaps it to
				// (-2.52,0.94), passes control to callsoap on the washromscript of washobject, and
				// enables the spunch collider.
				if(this.gameObject.transform.name=="soap")
				{
					if(this.gameObject.transform.position.x > -4.01f)
					{
						if(this.gameObject.transform.position.x < -1.39f)
						{
							if(this.gameObject.transform.position.y > -0.69f)
							{
								if(this.gameObject.transform.position.y<2.72f)
								{
									Destroy(GameObject.Find("soap").GetComponent<Drag4>());
									GameObject.Find("soap").transform.position=new Vector2(-2.52f,0.94f);
									GameObject.Find("washobject").GetComponent<washromscript>().callsoap();
									GameObject.Find("spunch").GetComponent<BoxCollider>().enabled=true;
								}
							}
						}
					}
				}
				// spunch is never consumed here: each drag frame inside the rectangle is one
				// scrubbing step. The sound starts only if idle, the hand moves off, drop fades by
				// 0.005 alpha and both bubble sprites gain 0.005.
				if(this.gameObject.transform.name=="spunch")
				{
					if(this.gameObject.transform.position.x > -4.01f)
					{
						if(this.gameObject.transform.position.x < -1.39f)
						{
							if(this.gameObject.transform.position.y > -0.69f)
							{
								if(this.gameObject.transform.position.y<2.72f)
								{
									if(!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
									{
										GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
									}
									iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8,"time",1));
									// Colors are rebuilt with RGB 1, so any tint becomes white.
									// Starting from alpha 0, passing 1 takes about 200 frames
									// inside the rectangle, so how long the scrub lasts depends on
									// frame rate.
									GameObject.Find("drop").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("drop").GetComponent<tk2dSprite>().color.a-0.005f);
									GameObject.Find("buble").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("buble").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("buble1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("buble1").GetComponent<tk2dSprite>().color.a+0.005f);
									// Once both bubbles exceed alpha 1, the sound stops, the
									// sponge leaves, and the shower slides in, starts pulsing and
									// gets its collider so it can be pressed.
									if(GameObject.Find("buble").GetComponent<tk2dSprite>().color.a >1)
									{
										if(GameObject.Find("buble1").GetComponent<tk2dSprite>().color.a >1)
										{
											GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
											iTween.MoveTo(GameObject.Find("spunch"),iTween.Hash("x",8,"time",1));
												iTween.MoveTo(GameObject.Find("shower"),iTween.Hash("x",-4.1f,"y",1.23f,"time",1));
												iTween.ScaleTo(GameObject.Find("shower"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1),"time",1,"looptype",iTween.LoopType.pingPong));
											GameObject.Find("shower").GetComponent<BoxCollider>().enabled=true;
										}
									}
								}
							}
						}
					}
				}
				// powder rectangle is x (-0.53,2.63), y (-2.19,0.95). Its script is removed, it is
				// placed by localPosition, so relative to its parent unlike the soap, and
				// callpowder takes over.
				if(this.gameObject.transform.name=="powder")
				{
					if(this.gameObject.transform.position.x > -0.53f)
					{
						if(this.gameObject.transform.position.x < 2.63f)
						{
							if(this.gameObject.transform.position.y > -2.19f)
							{
								if(this.gameObject.transform.position.y<0.95f)
								{
									iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8,"time",1));
									Destroy(GameObject.Find("powder").GetComponent<Drag4>());
									GameObject.Find("powder").transform.localPosition = new Vector2(1.31f,-0.89f);
									GameObject.Find("washobject").GetComponent<washromscript>().callpowder();
								}
							}
						}
					}
				}
				// brush follows the spunch scrubbing scheme over x (-3.65,4.88), y (-3.14,1.32),
				// fading pdrop and raising pbuble1..pbuble6; all six must exceed alpha 1 before
				// the brush leaves and bshower slides in.
				if(this.gameObject.transform.name=="brush")
				{
					if(this.gameObject.transform.position.x > -3.65f)
					{
						if(this.gameObject.transform.position.x < 4.88f)
						{
							if(this.gameObject.transform.position.y > -3.14f)
							{
								if(this.gameObject.transform.position.y<1.32f)
								{
									if(!GameObject.Find("spunch_s").GetComponent<AudioSource>().isPlaying)
									{
										GameObject.Find("spunch_s").GetComponent<AudioSource>().Play();
									}
									iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8,"time",1));
									GameObject.Find("pdrop").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pdrop").GetComponent<tk2dSprite>().color.a-0.005f);
									GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color.a+0.005f);
									GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color.a+0.005f);
									if(GameObject.Find("pbuble1").GetComponent<tk2dSprite>().color.a >1)
									{
										if(GameObject.Find("pbuble2").GetComponent<tk2dSprite>().color.a >1)
										{
											if(GameObject.Find("pbuble3").GetComponent<tk2dSprite>().color.a >1)
											{
												if(GameObject.Find("pbuble4").GetComponent<tk2dSprite>().color.a >1)
												{
													if(GameObject.Find("pbuble5").GetComponent<tk2dSprite>().color.a >1)
													{
														if(GameObject.Find("pbuble6").GetComponent<tk2dSprite>().color.a >1)
														{
															GameObject.Find("spunch_s").GetComponent<AudioSource>().Stop();
															iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x",8,"time",1));
															 iTween.MoveTo(GameObject.Find("bshower"),iTween.Hash("x",2.82f,"y",-1.96f,"time",1));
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
				// shower1 has no drop target; its height is capped instead. Above 1.63 it is set
				// to 1.62 at the same x, so y 2.0 becomes 1.62, while values between 1.62 and 1.63
				// stay; the Vector2 also sets z to 0.
				if(this.gameObject.transform.name=="shower1")
				{
					if(this.gameObject.transform.position.y > 1.63f)
					{
						
						GameObject.Find("shower1").transform.position=new Vector2(this.gameObject.transform.position.x,1.62f);
					}
				}
				// pins rectangle is x (1.21,3.51), y (-0.45,1.24). The pin scales to 1 with
				// iTween's default time, snaps to its own pos, and loses its script and collider;
				// the seventh pin plays the flower effects, brings in next, and sets i_pins to 8.
				if(this.gameObject.transform.tag=="pins")
			   {
				   if(this.gameObject.transform.position.x>1.21f)
				   {
					   if(this.gameObject.transform.position.x<3.51f)
					   {
						   if(this.gameObject.transform.position.y>-0.45f)
						   {
							   if(this.gameObject.transform.position.y<1.24f)
							   {
								  iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f)));
								   this.gameObject.transform.localPosition=pos;
								   Destroy(this.gameObject.GetComponent<Drag4>());
								   this.gameObject.GetComponent<BoxCollider>().enabled=false;
								   GameManager.Instance.i_pins++;
								   if(GameManager.Instance.i_pins==7)
								   {
									   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8,"y",-0.56f,"time",1));
									   GameObject.Find("flower").GetComponent<ParticleSystem>().Play();
									GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
									iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.83f,"y",-2.26f,"time",1));
									   GameManager.Instance.i_pins=8;
								   }
							   }
						   }
					   }
				   }
			   }
				// d_pins accept x (-4.69,4.67), y (-1.77,1.75).
				if(this.gameObject.transform.tag=="d_pins")
			   {
				   if(this.gameObject.transform.position.x > -4.69f)
				   {
					   if(this.gameObject.transform.position.x < 4.67f)
					   {
						   if(this.gameObject.transform.position.y > -1.77f)
						   {
							   if(this.gameObject.transform.position.y < 1.75f)
							   {
								   // pos is applied in the current parent's space before
								   // reparenting; assigning Transform.parent keeps the world
								   // position, so the pin stays where pos put it and only its
								   // parent changes to bg.
								   this.gameObject.transform.localPosition=pos;
								   this.gameObject.transform.parent=GameObject.Find("bg").transform;
								   Destroy(this.gameObject.GetComponent<Drag4>());
								   this.gameObject.GetComponent<BoxCollider>().enabled=false;
								   // pdress counts placed d_pins; at 7 the basket and hand leave,
								   // next arrives over 1.5 seconds with the flower effects, and 8
								   // stops a repeat.
								   GameManager.Instance.pdress++;
								   if(GameManager.Instance.pdress==7)
								   {
									   iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",8,"y",-2.32f,"time",1));
									   iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",8,"y",-2.32f,"time",1));
									   iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.94f,"y",-2.32f,"time",1.5f));
									   
									   GameObject.Find("flower").GetComponent<ParticleSystem>().Play();
									GameObject.Find("s_complete").GetComponent<AudioSource>().Play();
									   GameManager.Instance.pdress=8;
								   }
							   }
						   }
					   }
				   }
			   }
				// hammer rectangle is x (0.16,2.01), y (0.94,2.75). It snaps to local (0.5,1.92)
				// and hammercall runs; powder and hand move in after a one-second delay, but the
				// powder collider is enabled at once, so it can be pressed during that move.
				if(this.gameObject.transform.name=="hammer")
				{
					if(this.gameObject.transform.position.x > 0.16f)
					{
						if(this.gameObject.transform.position.x < 2.01f)
						{
							if(this.gameObject.transform.position.y > 0.94f)
							{
								if(this.gameObject.transform.position.y < 2.75f)
								{
									GameObject.Find("hammer").transform.localPosition=new Vector2(0.5f,1.92f);
									Destroy(GameObject.Find("hammer").GetComponent<Drag4>());
									GameObject.Find("washobject").GetComponent<washromscript>().hammercall();
									iTween.MoveTo(GameObject.Find("powder"),iTween.Hash("x",3.04f,"y",-1.65f,"time",1,"delay",1));
									iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",3.58f,"y",-0.47f,"time",1,"delay",1));
									GameObject.Find("powder").GetComponent<BoxCollider>().enabled=true;
								}
							}
						}
					}
				}
				}

				/// <summary>
				/// Runs on release only while this script is still on the object. Any undropped
				/// item returns to is_old_position, the spot saved by the latest press, and the
				/// sounds and hint tied to it are stopped.
				/// </summary>
				void OnMouseUp ()
				{
				Cursor.visible=true;
					if(ActionUpEvent!=null)
					{
						ActionUpEvent();
					}
				this.gameObject.transform.position=GameManager.Instance.is_old_position;
					GameObject.Find("click").GetComponent<AudioSource>().Stop();
				// Stops the particles shower1's press started; the shower_s sound is left playing.
				if(this.gameObject.transform.name=="shower1")
				{
					GameObject.Find("swater").GetComponent<ParticleSystem>().Stop();
				}
				if(this.gameObject.transform.tag=="tdress")
				   {
					   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
				   }
				if(this.gameObject.transform.tag=="pins")
			   {
				   GameObject.Find("hand").GetComponent<MeshRenderer>().enabled=false;
				   GameObject.Find("click1").GetComponent<AudioSource>().Stop();
			   }
				if(this.gameObject.transform.tag=="d_pins")
			   {
				   GameObject.Find("click1").GetComponent<AudioSource>().Stop();
			   }
				}

				// Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the click here.
				void OnDestroy()
				{
					// The cursor is hidden only while a drag is in progress, so destroying this
					// script at any other time skips this block.
					if (!Cursor.visible)
					{
						Cursor.visible = true;
						GameObject.Find("click").GetComponent<AudioSource>().Stop();
						// Mirrors OnMouseUp, which stops click1 only for these two tags.
						if(this.gameObject.transform.tag=="pins" || this.gameObject.transform.tag=="d_pins")
							GameObject.Find("click1").GetComponent<AudioSource>().Stop();
					}
				}

	}
