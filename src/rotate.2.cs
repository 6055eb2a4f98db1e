using UnityEngine;

/// <summary>
/// Spins a prop about its local Y axis.
/// </summary>
public class rotate : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Scaled by deltaTime, so speed is in degrees per second. For example, 90 gives a quarter
        // turn each second.
        transform.Rotate(Vector3.up * Time.deltaTime * speed);
	}
}
