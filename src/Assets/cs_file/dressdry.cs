/*
 * Sets up a dress-hanging scene. On start it hides the hangers and the second child, resets the
 * GameManager counters and plays a bouncing title with its sound. After 0.2 s it makes hd1 to hd7
 * draggable with Drag4. Update watches Escape and the load preference to change scene, and
 * nextbutton unlocks the next level and shows the hidden child.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class dressdry : MonoBehaviour {
	public AudioSource d_sond;
	// Use this for initialization
	void Start () {
		transform.GetChild (1).gameObject.SetActive (false);
		for(int i = 1;i<=7;i++){
			GameObject.Find ("hang"+i).GetComponent<MeshRenderer> ().enabled = false;
		}

		StartCoroutine ("textwork");

		iTween.MoveTo (GameObject.Find ("tub"), iTween.Hash ("x", -3.09f, "y", -2.45f, "time", 1f));
		GameManager.Instance.h_move = 0;
		GameManager.Instance.d_hang = 0;
		StartCoroutine ("dragdress");
		iTween.MoveTo (GameObject.Find ("hand"), iTween.Hash ("x", -2.49f, "y", -0.84f, "time", 1f,"delay",2.5f));
		GameObject.Find ("star").GetComponent<Renderer> ().sortingOrder = 30;
		GameObject.Find ("flower").GetComponent<Renderer> ().sortingOrder = 30;
		// load is reset here so that a 1 left from an earlier scene does not trigger the jump to
		// selectionscene in Update.
		PlayerPrefs.SetInt ("load", 0);
		GameManager.Instance.pdress = 0;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("laundaryscene");
		}
		if (PlayerPrefs.GetInt ("load") == 1) {
			// The flag is cleared before the jump, so the request is used once.
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel ("selectionscene");
		}
	}

	IEnumerator dragdress(){

		yield return new WaitForSeconds(0.2f);
		for (int i = 1; i <= 7; i++) {
			GameObject.Find ("hd" + i).AddComponent<Drag4> ();
		
		}

	
	}

	IEnumerator nextbutton(){
		GameObject.Find ("click_n").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.2f);
		// Unlocks only when the current level is the highest unlocked one. For example, level 3
		// with unlock 3 gives unlock 4, while replaying level 2 with unlock 3 leaves it at 3.
		if (PlayerPrefs.GetInt ("level") == PlayerPrefs.GetInt ("unlock")) {
			PlayerPrefs.SetInt ("unlock", PlayerPrefs.GetInt ("unlock") + 1);
		}
		Adds.ShowAdmobInterstitialAd ();
		GameManager.Instance.bLoader = true;
		transform.GetChild (1).gameObject.SetActive (true);
		
	}

	/// <summary>
	/// Pops the text in and plays the sound. After 0.2 s it pulses the text for 2 s, then shrinks
	/// it to zero and stops the sound.
	/// </summary>
	IEnumerator textwork(){

		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f, "easetype", iTween.EaseType.easeInBounce));
	
		d_sond.Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (0.9f, 1.2f, 1f),"looptype",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("scale", new Vector3 (0f, 0f, 1f)));
		d_sond.Stop ();
	}

}
