using UnityEngine;
using System.Collections;

// The loading child of each scene: once shown with bLoader set, it loads for a moment, then tells the scene.
public class loader : MonoBehaviour
{
	void Update ()
	{
		if (GameManager.Instance.bLoader)
		{
			GameManager.Instance.bLoader=false;
			StartCoroutine ("loading");
		}
	}
	IEnumerator loading ()
	{
		yield return new WaitForSeconds (2f);
		PlayerPrefs.SetInt ("load",1);
	}
}
