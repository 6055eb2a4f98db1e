using UnityEngine;


/// <summary>
/// GUI manager of Reporter.
/// It is recommended that you attach it to the same object as the Reporter component
/// </summary>
public class ReporterGUI : MonoBehaviour
{
	Reporter reporter;

	void Awake()
	{
		reporter = gameObject.GetComponent<Reporter>();	
	}
	
	/// <summary>
	/// Needs a Reporter on this object; Awake caches it, and without one every GUI pass throws.
	/// </summary>
	void OnGUI ()
	{	
		reporter.OnGUIDraw();
	}
}
