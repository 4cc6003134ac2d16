/*
 * Seeds "unlock" on first run, shows child 1 and sets bLoader, then loads mainpage once "load"
 * reads 1.
 */
using UnityEngine;

public class splashscript : MonoBehaviour
{
	void Start ()
	{	
	// GetInt returns 0 for a missing key, so the first launch unlocks level 1.
	if (PlayerPrefs.GetInt ("unlock")==0)
	{
			PlayerPrefs.SetInt ("unlock",1);
		}
		gameObject.transform.GetChild (1).gameObject.SetActive (true);
		PlayerPrefs.SetInt ("load",0);
		GameManager.Instance.bLoader=true;
	}
	void Update ()
	{
		if (PlayerPrefs.GetInt("load")==1)
		{
			PlayerPrefs.SetInt("load",0);
			Application.LoadLevel("mainpage");
		}
	}
}
