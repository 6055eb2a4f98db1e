/*
 * Shows the video-unavailable panel whenever the static show flag is raised elsewhere, hiding it
 * after 1.5 seconds or on ok; WatchVideo requests a rewarded ad.
 */
using UnityEngine;
using System.Collections;

public class FreeCoins : MonoBehaviour {
	
	public  static bool show = false;

	Rect windowRect = new Rect((Screen.width -500) /2 , (Screen.height - 200) /2, 600, 150);
	public GameObject vedioNotAvailablePanel;
		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {
			if (show) {
				vedioNotAvailablePanel.SetActive(true);			
				// A new coroutine starts every frame while show stays true, until one clears it.
				StartCoroutine("call1");
			}
		}
		public void ok(){
			vedioNotAvailablePanel.SetActive(false);	
			show = false;		
		}

	public void WatchVideo(){
		AdsManager.Instance.Vunglerewarded();
	}

	IEnumerator call1(){
		yield return new WaitForSeconds(1.5f);
		vedioNotAvailablePanel.SetActive(false);
		show = false;
	}
}
