using UnityEngine;

public class Rotate : MonoBehaviour {
		// Use this for initialization
	  private Vector3 angle;
		void Start () {
	      angle = transform.eulerAngles;
		}
		
		// Update is called once per frame
		void Update () {
		      // Spins about the world Y axis at 100 degrees per second, independent of frame rate.
		      angle.y+=Time.deltaTime*100;
		      transform.eulerAngles=angle; 
		}
}
