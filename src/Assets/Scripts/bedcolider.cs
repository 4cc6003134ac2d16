/*
 * Counts bed nuts entering this trigger in GameManager.Instance.bed, which Start resets to 0. Each
 * matching nut turns in a loop and loses its collider. On the fourth nut the handler waits 0.7 s.
 * It then frees and moves the screw, pulses the window, enables the window's button and moves the
 * hand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bedcolider : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GameManager.Instance.bed = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Unity runs an IEnumerator trigger handler as a coroutine, so the 0.7 s wait below does not
    /// stall the frame.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("1"); 
        if (col.gameObject.transform.tag == "bed_nut" && gameObject.transform.tag == "s_bed")
        {
            iTween.RotateTo(col.gameObject, iTween.Hash("z", 30.0f, "looptype", iTween.LoopType.pingPong, "time", 2.5f));
            // Disabling the nut's collider stops a repeat entry from adding to the count.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.Instance.bed++;
            if (GameManager.Instance.bed == 4)
            {
                yield return new WaitForSeconds(0.7f);
                Destroy(GameObject.Find("screw").GetComponent<Drag4>());
                iTween.MoveTo(GameObject.Find("screw"), iTween.Hash("x", 8f, "time", 1.5f, "delay", 0.3f));
                iTween.ScaleTo(GameObject.Find("window"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1), "time", 1.0f, "looptype", iTween.LoopType.pingPong));
                GameObject.Find("window").GetComponent<tk2dButton>().enabled = true;
                iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", -3.33f, "y", 0.34f));
                // Setting 5 moves the count past 4, so the finishing steps run only once.
                GameManager.Instance.bed = 5;
            }
        }
    }
    
}
