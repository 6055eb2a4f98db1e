/*
 * Trigger handler: when an object tagged rp enters, it destroys that object and enables the cube
 * blocks tied to the levels chosen through levelselection's static flags.
 */
using UnityEngine;

public class reverseparking : MonoBehaviour {
    public GameObject cubeblockl5, cubeblockl10, cubeblockl14, cubeblockl16, cubeblockl23, cubeblockl24;					
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
   void OnTriggerEnter(Collider col)
    {
        // Destroying the rp object means it triggers this only once; the flag checks are
        // independent, so each true flag enables its own block.
        if(col.gameObject.tag == "rp")
        {
            Destroy(col.gameObject);	
			  if(levelselection.lvl5)
			 {
				 cubeblockl5.SetActive(true);
			 }
        if (levelselection.lvl10)
        {
            cubeblockl10.SetActive(true);
        }
        if (levelselection.lvl14)
        {
            cubeblockl14.SetActive(true);
        }
        if (levelselection.lvl16)
        {
            cubeblockl16.SetActive(true);
        }
        if (levelselection.lvl23)
        {
            cubeblockl23.SetActive(true);
        }
        if (levelselection.lvl24)
        {
            cubeblockl24.SetActive(true);
        }        
		}
		
    }
}
