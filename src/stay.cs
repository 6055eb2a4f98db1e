/*
 * Parking bay detector that tracks, through static flags, which of the four tagged tyres are
 * inside its trigger. When the last of the four enters, it shows finalblock and hb, hides block,
 * sets health to 100 and marks otherpark. When the last one leaves, all of that is reversed.
 * Update clears the tyre flags and hides cubeblock when healthbar signals a second or third
 * parking.
 */
using UnityEngine;

public class stay : MonoBehaviour {
    public GameObject finalblock,block,hb,cubeblock;
    public static bool t1, t2, t3, t4,otherpark;
	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        t1 = false;
        t2 = false;
        t3 = false;
        t4 = false;
        otherpark = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(healthbar.secondparking || healthbar.thirdparking)
		{
			cubeblock.SetActive(false);
			// The tyres stay counted while the car is parked; the next bay counts them afresh.
			t1 = false;
			t2 = false;
			t3 = false;
			t4 = false;
		}
		// Cleared every frame whether or not they were set, so each signal is used once. Because
		// these flags are static, with several instances only the first to run Update in a frame
		// acts on them.
		healthbar.secondparking = false;
		healthbar.thirdparking = false;
	}
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="tyre1")
        {
            t1 = true;
        }
        if (col.gameObject.tag == "tyre2")
        {
            t2 = true;
        }
        if (col.gameObject.tag == "tyre3")
        {
            t3 = true;
        }
        if (col.gameObject.tag == "tyre4")
        {
            t4 = true;
        }
        if(t1 && t2 && t3 && t4)
        {
            finalblock.SetActive(true);
            block.SetActive(false);
            hb.SetActive(true);
            healthbar.health = 100;
            otherpark = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag=="tyre1")
        {
            t1 = false;
        }
        if (col.gameObject.tag == "tyre2")
        {
            t2 = false;
        }
        if (col.gameObject.tag == "tyre3")
        {
            t3 = false;
        }
        if (col.gameObject.tag == "tyre4")
        {
            t4 = false;
        }
        if(!t1 && !t2 && !t3 && !t4)
        {
            finalblock.SetActive(false);
            block.SetActive(true);
            hb.SetActive(false);
            healthbar.health = 100;
            otherpark = false;
        }
    }
}
