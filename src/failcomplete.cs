/*
 * Drives the result screen reached after a level ends. Start restores normal time, shows the
 * bottom banners and reveals the fail or complete panel from gameplay's static flags, which
 * outlive the scene change. The first Update shows one full-screen ad. The buttons either replay
 * or go home, or, through next, move the true static level flag in levelselection forward by one
 * and reload gameplay, which then builds the level that flag names.
 */
using UnityEngine;
using UnityEngine.UI;

public class failcomplete : MonoBehaviour
{
	public GameObject complete, fail,loading;
	/// <summary>
	/// levelselect lets next advance the level flags at most once per visit to this screen, so a
	/// second press cannot skip a level.
	/// </summary>
	bool levelselect;
	/// <summary>
	/// once is set in Start and cleared by the first Update, so the ad call there runs on a single
	/// frame.
	/// </summary>
	bool once;

	void Start()
	{
		// gameplay's pause leaves the time scale at 0.01; restoring 1 keeps the 1.5 second Invoke
		// in next from stretching, since Invoke counts scaled time.
		Time.timeScale = 1;
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small ();
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
		once = true;
		levelselect = true;
		// gameplay clears both flags in its own Start, so here they describe the level just left.
		if(gameplay.fail){
			fail.SetActive (true);
		}
		if(gameplay.complete){
			complete.SetActive (true);
		}
	}

	void Update(){
		if (once) {
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
			once = false;
		}
	}

	/// <summary>
	/// Target of the delayed Invoke in next; it reloads gameplay, whose Start reads the level flags
	/// that next changed.
	/// </summary>
	public void load(){
		Application.LoadLevel ("gameplay");
	}


	public void next(){
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		// The loading panel covers the 1.5 seconds before load runs; the flag shift below happens
		// in this same call, well before that reload.
		loading.SetActive (true);
		Invoke("load",1.5f);

		// The else-if chain moves only the first true flag it finds: with lvl5 true, lvl6 becomes
		// true and lvl5 false, so gameplay next activates level6.
		if(levelselect && levelselection.lvl1)
		{
			levelselect = false;
			levelselection.lvl2 = true;
			levelselection.lvl1 = false;
		}
		else if(levelselect && levelselection.lvl2)
		{
			levelselect = false;
			levelselection.lvl3 = true;
			levelselection.lvl2 = false;
		}
		else if(levelselect && levelselection.lvl3)
		{
			levelselect = false;
			levelselection.lvl4 = true;
			levelselection.lvl3 = false;

		}
		else if(levelselect && levelselection.lvl4)
		{
			levelselect = false;
			levelselection.lvl5 = true;
			levelselection.lvl4 = false;


		}
		else if(levelselect && levelselection.lvl5)
		{
			levelselect = false;
			levelselection.lvl6 = true;
			levelselection.lvl5 = false;

		}
		else if(levelselect && levelselection.lvl6)
		{
			levelselect = false;
			levelselection.lvl7 = true;
			levelselection.lvl6 = false;

		}
		else if(levelselect && levelselection.lvl7)
		{
			levelselect = false;
			levelselection.lvl8 = true;
			levelselection.lvl7 = false;

		}
		else if(levelselect && levelselection.lvl8)
		{
			levelselect = false;
			levelselection.lvl9 = true;
			levelselection.lvl8 = false;

		}
		else if(levelselect && levelselection.lvl9)
		{
			levelselect = false;
			levelselection.lvl10 = true;
			levelselection.lvl9 = false;

		}
		else if(levelselect && levelselection.lvl10)
		{
			levelselect = false;
			levelselection.lvl11 = true;
			levelselection.lvl10 = false;
		}
		else if(levelselect && levelselection.lvl11)
		{
			levelselect = false;
			levelselection.lvl12 = true;
			levelselection.lvl11 = false;

		}
		else if(levelselect && levelselection.lvl12)
		{
			levelselect = false;
			levelselection.lvl13 = true;
			levelselection.lvl12 = false;

		}
		else if(levelselect && levelselection.lvl13)
		{
			levelselect = false;
			levelselection.lvl14 = true;
			levelselection.lvl13 = false;

		}
		else if(levelselect && levelselection.lvl14)
		{
			levelselect = false;
			levelselection.lvl15 = true;
			levelselection.lvl14 = false;

		}
		else if(levelselect && levelselection.lvl15)
		{
			levelselect = false;
			levelselection.lvl16 = true;
			levelselection.lvl15 = false;

		}
		else if(levelselect && levelselection.lvl16)
		{
			levelselect = false;
			levelselection.lvl17 = true;
			levelselection.lvl16 = false;

		}
		else if(levelselect && levelselection.lvl17)
		{
			levelselect = false;
			levelselection.lvl18 = true;
			levelselection.lvl17 = false;
		}
		else if(levelselect && levelselection.lvl18)
		{
			levelselect = false;
			levelselection.lvl19 = true;
			levelselection.lvl18 = false;

		}
		else if(levelselect && levelselection.lvl19)
		{
			levelselect = false;
			levelselection.lvl20 = true;
			levelselection.lvl19 = false;

		}
		else if(levelselect && levelselection.lvl20)
		{
			levelselect = false;
			levelselection.lvl21 = true;
			levelselection.lvl20 = false;
		}
		else if(levelselect && levelselection.lvl21)
		{
			levelselect = false;
			levelselection.lvl22 = true;
			levelselection.lvl21 = false;

		}
		else if(levelselect && levelselection.lvl22)
		{
			levelselect = false;
			levelselection.lvl23 = true;
			levelselection.lvl22 = false;

		}
		else if(levelselect && levelselection.lvl23)
		{
			levelselect = false;
			levelselection.lvl24 = true;
			levelselection.lvl23 = false;

		}
		else if(levelselect && levelselection.lvl24)
		{
			levelselect = false;
			levelselection.lvl25 = true;
			levelselection.lvl24 = false;

		}
		else if(levelselect && levelselection.lvl25)
		{
			levelselect = false;
			levelselection.lvl26 = true;
			levelselection.lvl25 = false;

		}
		else if(levelselect && levelselection.lvl26)
		{
			levelselect = false;
			levelselection.lvl27 = true;
			levelselection.lvl26 = false;

		}
		else if(levelselect && levelselection.lvl27)
		{
			levelselect = false;
			levelselection.lvl28 = true;
			levelselection.lvl27 = false;

		}
		else if(levelselect && levelselection.lvl28)
		{
			levelselect = false;
			levelselection.lvl29 = true;
			levelselection.lvl28 = false;

		}
		else if(levelselect && levelselection.lvl29)
		{
			levelselect = false;
			levelselection.lvl30 = true;
			levelselection.lvl29 = false;
		}
		else if(levelselect && levelselection.lvl30)
		{
			// Level 30 has no following flag, so it clears its own and loads level selection at
			// once.
			levelselect = false;
			levelselection.lvl30 = false;
			Application.LoadLevel ("levelselection");
		}
	}

	/// <summary>
	/// The level flags are left as they are, so gameplay rebuilds the same level.
	/// </summary>
	public void restart(){
		Application.LoadLevel ("gameplay");
	}

	public void home(){
		Application.LoadLevel ("Loading");
	}

	public void rate(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
	}
}
