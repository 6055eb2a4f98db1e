using UnityEngine;

public class AIcollide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
/// <summary>
/// Entering a trigger tagged "collide" disables BezierMover, which stops this car; nothing here
/// turns it back on.
/// </summary>
void OnTriggerEnter(Collider col)
{
if(col.gameObject.tag=="collide")
{
gameObject.GetComponent<BezierMover>().enabled=false;
}
}
}
