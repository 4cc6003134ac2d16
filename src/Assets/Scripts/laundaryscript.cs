/*
 * Runs the laundry scene. Start clears the load flag and three shared counters, hides the loader
 * child, hides the d dresses' meshes, turns off the pins' colliders, makes each td draggable and
 * disables the Of button. of_btn shakes mfront and, three seconds later, makes the d dresses
 * draggable too. nextbutton sets bLoader and shows the loader child; once the loader sets the load
 * flag to 1, Update clears it and loads dryscene, while Escape returns to selectionscene.
 */
using UnityEngine;
using System.Collections;

public class laundaryscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Clearing the flag first keeps a 1 left by an earlier scene from loading dryscene at
		// once.
		PlayerPrefs.SetInt ("load", 0);
		transform.GetChild (1).gameObject.SetActive (false);
		GameManager.Instance.d_move = 0;
		GameManager.Instance.m_move = 0;
		GameManager.Instance.i_pins = 0;
		for (int i = 1; i <= 7; i++) {
			GameObject.Find ("d" + i).GetComponent<MeshRenderer> ().enabled = false;
			GameObject.Find ("p" + i).GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("td" + i).AddComponent<Drag4> ();
		}
		GameObject.Find ("Of").GetComponent<tk2dButton> ().enabled = false;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("selectionscene");
		}
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);
			Application.LoadLevel ("dryscene");
		}
	}

	IEnumerator of_btn () {
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Of").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Of"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
		iTween.ShakeRotation (GameObject.Find ("mfront"), iTween.Hash ("amount", new Vector3 (5f, 5f, 5f), "time", 3f));
		yield return new WaitForSeconds (3f);
		for (int i = 1; i <= 7; i++) {
			GameObject.Find ("d" + i).AddComponent<Drag4> ();
		}
	}

	public void nextbutton () {
		GameObject.Find ("click_n").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.bLoader = true;
		transform.GetChild (1).gameObject.SetActive (true);
	}
}
