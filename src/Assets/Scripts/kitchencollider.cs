/*
 * Counts "knut" objects that touch a "t_screw" trigger, using the shared
 * GameManager.Instance.kitchn counter. Each one is rotated, loses its collider and adds one to the
 * count. On the fourth, after a short wait, the "screw" object loses its Drag component and slides
 * away, the "crack" mesh is hidden and the counter resets.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

public class kitchencollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, which allows the WaitForSeconds
	/// pause below.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.transform.tag == "knut" && transform.gameObject.transform.tag == "t_screw"){

			if(!GameObject.Find("screwsounds").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("screwsounds").GetComponent<AudioSource>().Play();
			}
			iTween.RotateTo(col.gameObject, iTween.Hash("z", 30.0f));
			// With its BoxCollider off, this knut raises no further trigger events, so it is
			// counted only once.
			col.gameObject.gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("screwsounds").GetComponent<AudioSource>().Stop();
			GameManager.Instance.kitchn++;

			if(GameManager.Instance.kitchn == 4){

				
				yield return new WaitForSeconds(0.7f);
				Destroy(GameObject.Find("screw").GetComponent<Drag>());
				GameObject.Find("screwsounds").GetComponent<AudioSource>().Stop();
				iTween.MoveTo(GameObject.Find("screw"), iTween.Hash("x",8f, "time",1.5f , "delay",.3f));
				GameObject.Find("crack").GetComponent<MeshRenderer>().enabled = false;

				// Resetting the counter to zero lets the count start over from scratch.
				GameManager.Instance.kitchn = 0;
			}
		}
	}
}
