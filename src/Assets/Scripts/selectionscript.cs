/*
 * Drives the level select screen. Start enables and pulses buttons scene_1 through scene_N, where
 * N is PlayerPrefs "unlock". loadscene stores the chosen number in PlayerPrefs "level", plays a
 * click, and loads that level's scene 0.2 s later. receptionscript's nextbutton reads "level" back
 * when deciding whether to raise "unlock".
 */
using UnityEngine;
using System.Collections;

public class selectionscript : MonoBehaviour
{
	void Start ()
	{
		Debug.Log (PlayerPrefs.GetInt ("unlock"));
		// An unlock of 0 enables no buttons, and an unlock of 3 enables scene_1..scene_3. Find
		// returns null for a missing scene_ object, which throws here.
		for (int g=1; g<=PlayerPrefs.GetInt ("unlock"); g++)
		{
			GameObject.Find ("scene_"+g).GetComponent<tk2dButton>().enabled=true;
			iTween.ScaleTo (GameObject.Find("scene_"+g),iTween.Hash("scale",new Vector3 (1.2f,1.2f,1f),"time",1f,"looptype",iTween.LoopType.pingPong));	
		}
	}
	void Update ()
	{
		if (Input.GetKey(KeyCode.Escape)==true) 
		{
			Application.LoadLevel("mainpage");
		}
	}
	/// <summary>
	/// A level outside 1–6 matches no case, so the coroutine ends without loading anything.
	/// </summary>
	IEnumerator loadscene(int level)
	{
		switch(level)
		{
		case 1: 
			PlayerPrefs.SetInt("level",1);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			// The short wait lets the click start playing before the scene changes.
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("receptionscene");
			break;
		case 2:
			PlayerPrefs.SetInt("level",2);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("kitchenscene");
			break;
		case 3:
			PlayerPrefs.SetInt("level",3);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("washroomscene");
			break;
		case 4:
			PlayerPrefs.SetInt("level",4);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("bedroom");
			break;
		case 5:
			PlayerPrefs.SetInt("level",5);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("laundaryscene");
			break;
		case 6:
			PlayerPrefs.SetInt("level",6);
			GameObject.Find ("click 1").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds(0.2f);
			Application.LoadLevel ("poolscene");
			break;
		}
	}

}
