/*
 * Main menu screen. Start shows the two small top banners, hides the large bottom ones and keeps
 * the screen from sleeping. The exit and settings panels show the bottom banners while they are
 * open and hide them again on close, and play moves on to the car selection scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class mainmenu : MonoBehaviour {
    public GameObject menupanel, exitpanel, sound, mute,settingpanel;
    /// <summary>
    /// Reset to false on each visit to this menu.
    /// </summary>
    public static bool storecheck;

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        storecheck = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void play()
    {
        Application.LoadLevel("carselection");
    }
    public void exit()
    {
        // Shows the ad configured for LevelSelectionBack before swapping the menu for the exit
        // confirmation.
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.LevelSelectionBack);
        exitpanel.SetActive(true);
        menupanel.SetActive(false);
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
    public void yes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Undoes exit: it restores the menu and hides the bottom banners that exit showed.
    /// </summary>
    public void no()
    {
        exitpanel.SetActive(false);
        menupanel.SetActive(true);
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
    }
   public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.city.parking.simulator");
    }
    public void Moreus()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?com.ValviVia");
    }
    /// <summary>
    /// Does the same as play.
    /// </summary>
    public void storecheckfun()
    {
        Application.LoadLevel("carselection");
    }
    public void ToggleMusic()
    {
        // The comparisons are exact: a volume of 0 unmutes, 1 mutes, and any value in between
        // leaves both the volume and the icons unchanged.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            sound.SetActive(true);
            mute.SetActive(false);
        }
        else if (AudioListener.volume == 1)
        {
            AudioListener.volume = 0;
            mute.SetActive(true);
            sound.SetActive(false);
        }


    }
    public void settingpanelfun()
    {
        settingpanel.SetActive(true);
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
    }
    public void settingpanelfunclose()
    {
        settingpanel.SetActive(false);
        AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
    }
}
