using UnityEngine;

/// <summary>
/// Spins a wheel about its local X axis.
/// </summary>
public class wheelrotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns at a fixed 300 degrees per second, or 5 per frame at 60 fps, whatever the bus is
        // doing.
        transform.Rotate(300 * Time.deltaTime, 0, 0);
	}
}
