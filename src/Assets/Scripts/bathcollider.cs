/*
 * Counts nut objects entering this bath trigger and finishes the step when the fourth arrives. The
 * count is kept in GameManager.Instance.bath and reset to 0 in Start. Each matching nut starts a
 * looping turn and loses its collider. On the fourth nut, Drag4 is removed from the screw and the
 * screw moves off. The screw sound stops, and b_nail starts pulsing with its button enabled.
 */
using UnityEngine;

public class bathcollider : MonoBehaviour {

    // Use this for initialization
    void Start () {
        GameManager.Instance.bath = 0;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnTriggerEnter(Collider col)
    {
        Debug.Log("1");
        // Only a "bnut" collider entering an object tagged "o_bath" counts.
        if (col.gameObject.transform.tag == "bnut" && gameObject.transform.tag == "o_bath")
        {
            // Starting the clip only when it is idle keeps quick successive nuts from restarting
            // it.
            if (!GameObject.Find("screwsounds").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("screwsounds").GetComponent<AudioSource>().Play();
            }
            iTween.RotateTo(col.gameObject, iTween.Hash("z", 30.0f, "looptype", iTween.LoopType.pingPong, "time", 2.5f));
            // Without its collider, the same nut cannot enter again and be counted twice.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.Instance.bath++;
            if (GameManager.Instance.bath == 4)
            {
                Destroy(GameObject.Find("screw").GetComponent<Drag4>());
                gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("screwsounds").GetComponent<AudioSource>().Stop();
                iTween.MoveTo(GameObject.Find("screw"), iTween.Hash("x",8f, "time", 1.5f, "delay", 0.3f));
                iTween.ScaleTo(GameObject.Find("b_nail"), iTween.Hash("scale", new Vector3(1.2f,1.2f,1) , "time",1.0f,"looptype",iTween.LoopType.pingPong));
                GameObject.Find("b_nail").GetComponent<tk2dButton>().enabled=true;
                // Moving the count past 4 keeps this branch from running a second time.
                GameManager.Instance.bath=5;
            }
        }
    }
}
