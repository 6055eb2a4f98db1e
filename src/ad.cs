/*
 * Opens a fixed store page URL when a button calls truckAd.
 */
using UnityEngine;

public class ad : MonoBehaviour {

	public void truckAd()
	{
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
}
