/*
 * Lets the player drag a scene item with the mouse and completes a step once the item's pivot
 * enters a target box checked per item name. OnMouseDown records the grab offset and the item's
 * start position in GameManager, OnMouseDrag moves the item every frame and runs the target test,
 * and OnMouseUp puts the item back at the stored position. Reaching a target removes this
 * component, so for a finished item OnMouseUp does not run and the item stays where it was
 * dropped. Items from dress to duck hand on to the next item by enabling its BoxCollider, and
 * several chores report completion to the bedroom component on "mainObject".
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to an object with a collider, which is
/// why a BoxCollider is required; switching that collider on or off is how the sequence below
/// decides which item can be grabbed.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{

	/// <summary>
	/// Raised at the start of each press, each drag frame and each release, before this class's own
	/// handling; each one is checked for null before it is invoked, so having no subscriber is
	/// fine.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;



	/// <summary>
	/// Only its z is read, as the depth passed to Camera.main.ScreenToWorldPoint when the mouse
	/// position is turned into a world point.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the item's pivot and the point under the cursor at the moment of the
	/// press; adding it back during the drag keeps the item from jumping so that its pivot sits
	/// under the cursor.
	/// </summary>
	private Vector3 offset;

    private void OnMouseDown()
    {

		// Example: an item at (3, 0) with the cursor's world point at (2.5, 0.2) gives an offset
		// of (0.5, -0.2); when the cursor later reaches (2.7, 0.2), OnMouseDrag places the item at
		// (3.2, 0).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// The cursor stays hidden for the whole drag; OnMouseUp or OnDestroy shows it again.
		Cursor.visible = false;


		// callback
		if (ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}

		// The start position is kept in the shared GameManager singleton rather than on this
		// component, so OnMouseUp can snap the item back; a later press on any item overwrites it.
		GameManager.Instance.is_old_position = gameObject.transform.position;

		//sound
		GameObject.Find("tin").GetComponent<AudioSource>().Play();


		//hand

		if (this.gameObject.transform.name == "dress") {
			// Each branch below moves the shared "hand" object to a fixed spot for the item just
			// grabbed, and most of them also make it visible; names that are not listed, such as
			// "vaccume", leave the hand as it is.
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", 3.95f, "y", 0.13f));
		}


		if (this.gameObject.transform.name == "shirt") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", 3.12, "y", 0.36f));	
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "pic") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -1.48f, "y", 0.74f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "pillow") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -0.94f, "y", -0.64f));

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "pillow1") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -1.69f, "y", -0.64f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "bear") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -1.06f, "y", -0.82f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "toy") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", 3.63f, "y", -0.78f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "duck") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", 4.32f, "y", 1.44f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "guiter") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", 3.08f, "y", -0.45f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

		if (this.gameObject.transform.name == "roller") {
			iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -.22f, "y", .86f));
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
		}

    }

    void OnMouseDrag()
    {
		//drag
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// OnMouseDrag is called every frame while the button is held, even when the mouse does not
		// move, so the item follows the cursor and the checks below run once per frame.
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;


		// callback
		if (ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}


		//dress
		if (this.gameObject.transform.name == "dress") {
			// The four nested tests form an open box around the target: the pivot must lie
			// strictly between x 2.89 and 3.82 and between y -1.48 and 0.44. For example, x = 3.0,
			// y = 0.0 passes, but x = 2.89 exactly does not. The step completes as soon as the
			// pivot enters the box, without waiting for the release.
			if (this.gameObject.transform.position.x > 2.89f) {
				if (this.gameObject.transform.position.x < 3.82f) {
					if (this.gameObject.transform.position.y > -1.48f) {
						if (this.gameObject.transform.position.y < 0.44f) {
							// Completing a step tweens the item back to unit scale, shows its
							// finished counterpart ("hdress") and hides the dragged mesh, plays
							// the shared star particles and sound, then removes this component.
							iTween.ScaleTo (GameObject.Find ("dress"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("hdress").GetComponent<MeshRenderer> ().enabled = true;
							// Destroy takes effect only at the end of the frame, so the rest of
							// this branch still runs after the removal call; once the component is
							// gone, OnMouseUp no longer restores the stored position.
							GameObject.Find ("dress").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("dress").GetComponent<Drag2>());

							//effect
							iTween.ScaleTo (GameObject.Find ("shirt"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", .85f, "y", -.94f));

							//collider
							GameObject.Find ("shirt").GetComponent<BoxCollider>().enabled = true;

							


						}

					}
				}
			}
		
		}

		// The shirt uses the same target box as the dress. Its branch can only be reached after
		// the dress step has enabled the shirt's BoxCollider. It then starts a ping-pong scale
		// pulse on "pic", moves the hand to the next hint and enables the pic collider, and each
		// step through "duck" hands on to the next item in the same way.
		if (this.gameObject.transform.name == "shirt") {
			if (this.gameObject.transform.position.x > 2.89f) {
				if (this.gameObject.transform.position.x < 3.82f) {
					if (this.gameObject.transform.position.y > -1.48f) {
						if (this.gameObject.transform.position.y < 0.44f) {
							iTween.ScaleTo (GameObject.Find ("shirt"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("hshirt").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("shirt").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("shirt").GetComponent<Drag2>());

							//effect
							iTween.ScaleTo (GameObject.Find ("pic"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -.35f, "y", -1f));

							//collider
							GameObject.Find ("pic").GetComponent<BoxCollider>().enabled = true;



						}

					}
				}
			}

		}

		// "pic" has its own box, x between -2.04 and -1.11 and y between 0.12 and 1.19.
		if (this.gameObject.transform.name == "pic") {
			if (this.gameObject.transform.position.x > -2.04f) {
				if (this.gameObject.transform.position.x < -1.11f) {
					if (this.gameObject.transform.position.y > .12f) {
						if (this.gameObject.transform.position.y < 1.19f) {
							iTween.ScaleTo (GameObject.Find ("pic"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("wpic").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("pic").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("pic").GetComponent<Drag2>());
							// Switching off the collider as well stops Unity from sending further
							// mouse events to the finished item.
							GameObject.Find ("pic").GetComponent<BoxCollider>().enabled = false;

							//effect
							iTween.ScaleTo (GameObject.Find ("pillow"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", .25f, "y", -.68f));

							//collider
							GameObject.Find ("pillow").GetComponent<BoxCollider>().enabled = true;
						}

					}
				}
			}
		}

		// pillow, pillow1 and bear share one target box, x between -1.48 and -0.25 and y between
		// -1.38 and -0.75; only the collider enabled by the previous step decides which of them
		// can be dragged into it.
		if (this.gameObject.transform.name == "pillow") {
			if (this.gameObject.transform.position.x > -1.48f) {
				if (this.gameObject.transform.position.x < -0.25f) {
					if (this.gameObject.transform.position.y > -1.38f) {
						if (this.gameObject.transform.position.y < -0.75f) {
							iTween.ScaleTo (GameObject.Find ("pillow"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("spillow").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("pillow").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("pillow").GetComponent<Drag2>());
							GameObject.Find ("pillow").GetComponent<BoxCollider>().enabled = false;

							//effect
							iTween.ScaleTo (GameObject.Find ("pillow1"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", .96f, "y", -.66f));

							//collider
							GameObject.Find ("pillow1").GetComponent<BoxCollider>().enabled = true;


						}

					}
				}
			}
		}

		if (this.gameObject.transform.name == "pillow1") {
			if (this.gameObject.transform.position.x > -1.48f) {
				if (this.gameObject.transform.position.x < -0.25f) {
					if (this.gameObject.transform.position.y > -1.38f) {
						if (this.gameObject.transform.position.y < -0.75f) {
							iTween.ScaleTo (GameObject.Find ("pillow1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("spillow1").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("pillow1").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("pillow1").GetComponent<Drag2>());
							GameObject.Find ("pillow1").GetComponent<BoxCollider>().enabled = false;

							//effect
							iTween.ScaleTo (GameObject.Find ("bear"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -4.28f, "y", -1.89f));

							//collider
							GameObject.Find ("bear").GetComponent<BoxCollider>().enabled = true;


						}

					}
				}
			}
		}

		if (this.gameObject.transform.name == "bear") {
			if (this.gameObject.transform.position.x > -1.48f) {
				if (this.gameObject.transform.position.x < -0.25f) {
					if (this.gameObject.transform.position.y > -1.38f) {
						if (this.gameObject.transform.position.y < -0.75f) {
							iTween.ScaleTo (GameObject.Find ("bear"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("bear1").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("bear").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("bear").GetComponent<Drag2>());
							GameObject.Find ("bear").GetComponent<BoxCollider>().enabled = false;

							//effect
							iTween.ScaleTo (GameObject.Find ("toy"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -2.05f, "y", -2.14f));

							//collider
							GameObject.Find ("toy").GetComponent<BoxCollider>().enabled = true;


						}

					}
				}
			}
		}

		// toy and guiter share a box with x between 2.89 and 3.84 and y between -1.52 and -0.55,
		// slightly larger than the dress and shirt box.
		if (this.gameObject.transform.name == "toy") {
			if (this.gameObject.transform.position.x > 2.89f) {
				if (this.gameObject.transform.position.x < 3.84f) {
					if (this.gameObject.transform.position.y > -1.52f) {
						if (this.gameObject.transform.position.y < -0.55f) {
							iTween.ScaleTo (GameObject.Find ("toy"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("toy1").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("toy").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("toy").GetComponent<Drag2>());
							GameObject.Find ("toy").GetComponent<BoxCollider>().enabled = false;

							//effect
							iTween.ScaleTo (GameObject.Find ("duck"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -3.25f, "y", -1.93f));

							//collider
							GameObject.Find ("duck").GetComponent<BoxCollider>().enabled = true;

						}

					}
				}
			}
		}

		// The duck's box is x between 3.75 and 4.56 and y between 0.44 and 1.43; finishing it
		// pulses "guiter" and enables its collider.
		if (this.gameObject.transform.name == "duck") {
			if (this.gameObject.transform.position.x > 3.75f) {
				if (this.gameObject.transform.position.x < 4.56f) {
					if (this.gameObject.transform.position.y > .44f) {
						if (this.gameObject.transform.position.y < 1.43f) {
							iTween.ScaleTo (GameObject.Find ("duck"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("duck1").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("duck").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("duck").GetComponent<Drag2>());
							GameObject.Find ("duck").GetComponent<BoxCollider>().enabled = false;


							//effect
							iTween.ScaleTo (GameObject.Find ("guiter"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));

							//hand
							iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -1.4f, "y", -2.09f));

							//collider
							GameObject.Find ("guiter").GetComponent<BoxCollider>().enabled = true;
						}

					}
				}
			}
		}


		// guiter ends the item sequence: instead of starting another pulse, it hides the hand and
		// calls selectitems on the bedroom component of "mainObject".
		if (this.gameObject.transform.name == "guiter") {
			if (this.gameObject.transform.position.x > 2.89f) {
				if (this.gameObject.transform.position.x < 3.84f) {
					if (this.gameObject.transform.position.y > -1.52f) {
						if (this.gameObject.transform.position.y < -0.55f) {

							GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;


							iTween.ScaleTo (GameObject.Find ("guiter"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
							GameObject.Find ("guiter1").GetComponent<MeshRenderer> ().enabled = true;
							GameObject.Find ("guiter").GetComponent<MeshRenderer> ().enabled = false;

							// particle
							GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

							// sound
							GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

							// destroy
							Destroy (GameObject.Find ("guiter").GetComponent<Drag2>());
							GameObject.Find ("guiter").GetComponent<BoxCollider>().enabled = false;


							GameObject.Find ("mainObject").GetComponent<bedroom>().selectitems();


						}

					}
				}
			}
		}

		// Painting: while the roller's pivot is inside the wall box (x -0.76 to 0.74, y -0.27 to
		// 2.34), each drag frame adds 0.005 to the alpha of the "paint" sprite, so from an alpha
		// of 0 it takes about 200 held frames inside the box. Leaving the box pauses the progress
		// without undoing it.
		if (this.gameObject.transform.name == "roller") {
			if (this.gameObject.transform.position.x > -.76f) {
				if (this.gameObject.transform.position.x < .74f) {
					if (this.gameObject.transform.position.y > -.27) {
						if (this.gameObject.transform.position.y < 2.34f) {

							// The isPlaying check stops the per-frame call from restarting the
							// painting sound on every frame.
							if(!GameObject.Find("wall_p").GetComponent<AudioSource>().isPlaying)
							{
							
								GameObject.Find("wall_p").GetComponent<AudioSource>().Play();
							}

							GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;

							// The new colour is white with only the alpha changed, so any tint on
							// the sprite is replaced by white.
							GameObject.Find ("paint").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("paint").GetComponent<tk2dSprite> ().color.a + .005f);

							// Finishing needs an alpha strictly above 1, so an alpha of exactly 1
							// is not enough; then the roller's component is removed, the loop
							// sound stops, the star effect plays and the bedroom component is told
							// through rwork.
							if (GameObject.Find ("paint").GetComponent<tk2dSprite> ().color.a > 1f) {
								Destroy (GameObject.Find ("roller").GetComponent<Drag2> ());
								GameObject.Find ("wall_p").GetComponent<AudioSource>().Stop();

								// particle
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

								// sound
								GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

								GameObject.Find ("mainObject").GetComponent<bedroom>().rwork();

							}
						}

					}
				}
			}
		}

		// Vacuuming mirrors painting in reverse: inside the floor box (x -4.67 to 4.53, y -3.3 to
		// -0.45), each drag frame lowers the "dust" alpha by 0.005. The step ends once the alpha
		// reaches 0 or below, which takes about 200 held frames for a fully opaque sprite.
		if (this.gameObject.transform.name == "vaccume") {
			if (this.gameObject.transform.position.x > -4.67f) {
				if (this.gameObject.transform.position.x < 4.53f) {
					if (this.gameObject.transform.position.y > -3.3) {
						if (this.gameObject.transform.position.y < -.45f) {

							// Same guard as for painting, so the vacuum sound is started once and
							// is not restarted every frame.
							if (!GameObject.Find ("broom").GetComponent<AudioSource> ().isPlaying) {

								GameObject.Find ("broom").GetComponent<AudioSource> ().Play ();
							}


							GameObject.Find ("dust").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("dust").GetComponent<tk2dSprite> ().color.a - .005f);

							if (GameObject.Find ("dust").GetComponent<tk2dSprite> ().color.a <= 0f) {
								Destroy (GameObject.Find ("vaccume").GetComponent<Drag2> ());
								GameObject.Find ("broom").GetComponent<AudioSource> ().Stop ();

								// particle
								GameObject.Find ("star").GetComponent<ParticleSystem> ().Play();

								// sound
								GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();


								// After cwork, the hand is pulsed, moved to the next hint and
								// shown again.
								GameObject.Find ("mainObject").GetComponent<bedroom>().cwork();

								//hand

								iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 1f), "time", 1f,"looptype",iTween.LoopType.pingPong));
								iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash ("x", -3.33f, "y", .27f));

								GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = true;
							}



						}

					}
				}
			}
		}

		// The washbottle completes on its first frame inside its box (x -4.37 to -0.63, y -2.86 to
		// 2.1); it has no progress value.
		if (this.gameObject.transform.name == "washbottle") {
			if (this.gameObject.transform.position.x > -4.37f) {
				if (this.gameObject.transform.position.x < -.63f) {
					if (this.gameObject.transform.position.y > -2.86) {
						if (this.gameObject.transform.position.y < 2.1f) {
						

							// Snapping to (-1.84, -0.14) sets z to 0 through the Vector2 to
							// Vector3 conversion; because the component is removed right after,
							// OnMouseUp does not pull the bottle back to its start.
							GameObject.Find ("washbottle").gameObject.transform.position = new Vector2 (-1.84f,-.14f);

							// destroy
							Destroy (GameObject.Find ("washbottle").GetComponent<Drag2> ());

							GameObject.Find ("mainObject").GetComponent<bedroom>().callbottle();

						}

					}
				}
			}
		}

		// The sponge uses the same box as the bottle. Each drag frame inside it hides "drop" and
		// raises the alpha of each of the five bubble sprites by 0.005.
		if (this.gameObject.transform.name == "spunch") {
			if (this.gameObject.transform.position.x > -4.37f) {
				if (this.gameObject.transform.position.x < -.63f) {
					if (this.gameObject.transform.position.y > -2.86) {
						if (this.gameObject.transform.position.y < 2.1f) {

							// Same per-frame guard, so the sponge sound starts once.
							if (!GameObject.Find ("spunch_s").GetComponent<AudioSource> ().isPlaying) {

								GameObject.Find ("spunch_s").GetComponent<AudioSource> ().Play ();
							}

							GameObject.Find ("drop").GetComponent<MeshRenderer> ().enabled = false;


							GameObject.Find ("bubbles").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bubbles").GetComponent<tk2dSprite> ().color.a + .005f);

							GameObject.Find ("bubbles1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bubbles1").GetComponent<tk2dSprite> ().color.a + .005f);

							GameObject.Find ("bubbles2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bubbles2").GetComponent<tk2dSprite> ().color.a + .005f);

							GameObject.Find ("bubbles3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bubbles3").GetComponent<tk2dSprite> ().color.a + .005f);

							GameObject.Find ("bubbles4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("bubbles4").GetComponent<tk2dSprite> ().color.a + .005f);


							// All five alphas must be above 1 before the step finishes. With equal
							// starting alphas they cross together, but a sprite that starts lower
							// holds the step back until it also passes 1.
							if (GameObject.Find ("bubbles").GetComponent<tk2dSprite> ().color.a > 1f) {
								
									if (GameObject.Find ("bubbles1").GetComponent<tk2dSprite> ().color.a > 1f) {
										if (GameObject.Find ("bubbles2").GetComponent<tk2dSprite> ().color.a > 1f) {
											if (GameObject.Find ("bubbles3").GetComponent<tk2dSprite> ().color.a > 1f) {
												if (GameObject.Find ("bubbles4").GetComponent<tk2dSprite> ().color.a > 1f) {

													GameObject.Find ("spunch_s").GetComponent<AudioSource> ().Stop ();

													// destroy
													Destroy (GameObject.Find ("spunch").GetComponent<Drag2> ());

													// After a 1 second delay, the sponge slides out to x
													// 8 and "shower" moves to (-6.14, 1.26), each over 1
													// second; only x and y are given, so z is left
													// unchanged.
													iTween.MoveTo (GameObject.Find ("spunch"), iTween.Hash ("x", 8f, "time", 1f, "delay", 1f));
													iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x", -6.14f, "y", 1.26f, "time", 1f, "delay", 1f));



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

    void OnMouseUp()
    {
		// Shows the cursor that was hidden in OnMouseDown.
		Cursor.visible = true;

		// callback
		if (ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}

		// Any item released before it reaches its target returns to the position recorded at the
		// press. A partly done roller, vacuum or sponge therefore goes back to its start, while
		// its painted, cleaned or bubble progress stays.
		gameObject.transform.position = GameManager.Instance.is_old_position;
		// Stops the tin sound that was started on the press.
		GameObject.Find ("tin").GetComponent<AudioSource>().Stop();


	
		// Hides the hint hand for the same names that moved it in OnMouseDown; "vaccume",
		// "washbottle" and "spunch" are not listed, so their hand state stays as set elsewhere.
		if (this.gameObject.transform.name == "dress") {
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}


		if (this.gameObject.transform.name == "shirt") {
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;	
		}

		if (this.gameObject.transform.name == "pic") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "pillow") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "pillow1") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "bear") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "toy") {
			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "duck") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "guiter") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}

		if (this.gameObject.transform.name == "roller") {

			GameObject.Find ("hand").GetComponent<MeshRenderer> ().enabled = false;
		}



    }

	// Dropped on its target, the item loses this script before the mouse comes up and OnMouseUp never runs: give the cursor back and stop the tin here.
	void OnDestroy()
	{
		// Checking visibility first means the tin sound is stopped only when the component is
		// destroyed mid-drag, not when it is destroyed while the cursor is already showing.
		if (!Cursor.visible)
		{
			Cursor.visible = true;
			GameObject.Find ("tin").GetComponent<AudioSource>().Stop();
		}
	}
}
