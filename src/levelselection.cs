/*
 * Drives the level select screen for thirty levels. Start shows the bottom banners and clears
 * every static level flag. For each level from 2 to 30, it hides that level's lock object when the
 * PlayerPrefs integer under the preceding level's key equals 1. A level button raises its own
 * static flag, shows the loading object and loads the gameplay scene two seconds later, so
 * gameplay scripts such as reverseparking learn the chosen level from those flags. Next and
 * previous page through three panels one step at a time, and back returns to the car selection
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelselection : MonoBehaviour {
    /// <summary>
    /// Lock objects start at lock2, so level 1 has no lock object here. loading is the overlay
    /// shown while a level scene is pending, and panel1 to panel3 are the pages that next and
    /// previous step through.
    /// </summary>
    public GameObject lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12, lock13, lock14, lock15, lock16, lock17, lock18, lock19,lock20,lock21,lock22,lock23,lock24,lock25,lock26,lock27,lock28,lock29,lock30, loading, panel1, panel2,panel3;
    /// <summary>
    /// These are static so the choice survives the scene load: a levelN button sets its flag before
    /// gameplay loads, and reverseparking checks lvl5, lvl10, lvl14, lvl16, lvl23 and lvl24 to
    /// decide which blocks to enable. Within this class only Start resets them, so they keep their
    /// values until this screen opens again.
    /// </summary>
    public static bool lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8, lvl9, lvl10, lvl11, lvl12, lvl13, lvl14, lvl15, lvl16, lvl17, lvl18, lvl19,lvl20,lvl21,lvl22,lvl23,lvl24,lvl25,lvl26,lvl27,lvl28,lvl29,lvl30;
    /// <summary>
    /// Set by every level button and cleared by Update on the next frame.
    /// </summary>
    bool once = false;
    // Use this for initialization
    void Start () {
        // Invoke delays count scaled time, so this keeps the two-second load in the level buttons
        // from stalling if an earlier scene left the time scale at 0.
        Time.timeScale = 1;
        once = false;
        // Swaps the ad layout for this screen: the top banners are hidden and the large bottom
        // banners are shown at small size.
        AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
        AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small();
        AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small();
        // Clear every level flag so a value left from an earlier visit cannot combine with the one
        // the next button press sets.
        lvl1 = false;
        lvl2 = false;
        lvl3 = false;
        lvl4 = false;
        lvl5 = false;
        lvl6 = false;
        lvl7 = false;
        lvl8 = false;
        lvl9 = false;
        lvl10 = false;
        lvl11 = false;
        lvl12 = false;
        lvl13 = false;
        lvl14 = false;
        lvl15 = false;
        lvl16 = false;
        lvl17 = false;
        lvl18 = false;
        lvl19 = false;
        lvl20 = false;
        lvl21 = false;
        lvl22 = false;
        lvl23 = false;
        lvl24 = false;
        lvl25 = false;
        lvl26 = false;
        lvl27 = false;
        lvl28 = false;
        lvl29 = false;
        lvl30 = false;
        // The loading overlay stays hidden until a level button is pressed.
        loading.SetActive (false);
        Time.timeScale = 1;
        // GetInt returns 0 for a key that was never saved, so on a fresh install every lock from
        // lock2 to lock30 is shown. For example, once l1 holds 1, lock2 is hidden while lock3
        // stays shown until l2 is also 1. Each check is independent, and any value other than 1
        // keeps its lock shown.
        if (PlayerPrefs.GetInt ("l1") == 1) {
            lock2.SetActive (false);
        } else {
            lock2.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l2") == 1) {
            lock3.SetActive (false);
        } else {
            lock3.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l3") == 1) {
            lock4.SetActive (false);
        } else {
            lock4.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l4") == 1) {
            lock5.SetActive (false);
        } else {
            lock5.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l5") == 1) {
            lock6.SetActive (false);
        } else {
            lock6.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l6") == 1) {
            lock7.SetActive (false);
        } else {
            lock7.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l7") == 1) {
            lock8.SetActive (false);
        } else {
            lock8.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l8") == 1) {
            lock9.SetActive (false);
        } else {
            lock9.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l9") == 1) {
            lock10.SetActive (false);
        } else {
            lock10.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l10") == 1) {
            lock11.SetActive (false);
        } else {
            lock11.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l11") == 1) {
            lock12.SetActive (false);
        } else {
            lock12.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l12") == 1) {
            lock13.SetActive (false);
        } else {
            lock13.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l13") == 1) {
            lock14.SetActive (false);
        } else {
            lock14.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l14") == 1) {
            lock15.SetActive (false);
        } else {
            lock15.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l15") == 1) {
            lock16.SetActive (false);
        } else {
            lock16.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l16") == 1) {
            lock17.SetActive (false);
        } else {
            lock17.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l17") == 1) {
            lock18.SetActive (false);
        } else {
            lock18.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l18") == 1) {
            lock19.SetActive (false);
        } else {
            lock19.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l19") == 1) {
            lock20.SetActive (false);
        } else {
            lock20.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l20") == 1) {
            lock21.SetActive (false);
        } else {
            lock21.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l21") == 1) {
            lock22.SetActive (false);
        } else {
            lock22.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l22") == 1) {
            lock23.SetActive (false);
        } else {
            lock23.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l23") == 1) {
            lock24.SetActive (false);
        } else {
            lock24.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l24") == 1) {
            lock25.SetActive (false);
        } else {
            lock25.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l25") == 1) {
            lock26.SetActive (false);
        } else {
            lock26.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l26") == 1) {
            lock27.SetActive (false);
        } else {
            lock27.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l27") == 1) {
            lock28.SetActive (false);
        } else {
            lock28.SetActive (true);
        }
        if (PlayerPrefs.GetInt ("l28") == 1) {
            lock29.SetActive (false);
        } else {
            lock29.SetActive (true);
        }
        // Last check: key l29 controls lock30, the highest level.
        if (PlayerPrefs.GetInt ("l29") == 1) {
            lock30.SetActive (false);
        } else {
            lock30.SetActive (true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	    // Only clears the flag one frame after a level button sets it; nothing else happens per
	    // frame.
	    if(once)
    {

        once = false;
    }
	}
    /// <summary>
    /// Called by name through the Invoke calls in the level buttons, so renaming it breaks them
    /// without a compile error. The gameplay scene has to be in the build's scene list for the load
    /// to succeed.
    /// </summary>
    public void load()
    {
        Application.LoadLevel("gameplay");
    }
    /// <summary>
    /// Every levelN button follows the same steps and differs only in the flag it sets: show the
    /// loading overlay, schedule load after two seconds, and mark its level. Pressing a second
    /// level button within those two seconds sets a second flag and schedules another load, and
    /// both flags stay true.
    /// </summary>
    public void level1()
    {
      
        once = true;
        loading.SetActive(true);
        // The flag is set after scheduling, but load cannot run in this same frame, so gameplay
        // always sees the flag set.
        Invoke("load", 2f);
        lvl1 = true;
        
    }
    public void level2()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl2 = true;

    }
    public void level3()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl3 = true;
       
    }
    public void level4()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl4 = true;
        
    }
    public void level5()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl5 = true;
        
    }
    public void level6()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl6 = true;
        
    }
    public void level7()
    {
      
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl7 = true;
       
    }
    public void level8()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl8 = true;
        
    }
    public void level9()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl9 = true;
       
    }
    public void level10()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl10 = true;
       
    }
    public void level11()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl11 = true;
        
    }
    public void level12()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl12 = true;
        
    }
    public void level13()
    {
      
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl13 = true;
       
    }
    public void level14()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl14 = true;
        
    }
    public void level15()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl15 = true;
       
    }
    public void level16()
    {
      
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl16 = true;
       
    }
    public void level17()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl17 = true;
        
    }
    public void level18()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl18 = true;
       
    }
    public void level19()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl19 = true;
        
    }
    public void level20()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl20 = true;
       
    }
    public void level21()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl21 = true;
       
    }
    public void level22()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl22 = true;
      
    }
    public void level23()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl23 = true;
       
    }
    public void level24()
    {
      
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl24 = true;
        
    }
    public void level25()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl25 = true;
       
    }
    public void level26()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl26 = true;
       
    }
    public void level27()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl27 = true;
        
    }
    public void level28()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl28 = true;
        
    }
    public void level29()
    {
        
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl29 = true;
        
    }
    public void level30()
    {
       
        once = true;
        loading.SetActive(true);
        Invoke("load", 2f);
        lvl30 = true;
        
    }
    /// <summary>
    /// Runs the ad manager's BackPress1 step before leaving for the car selection scene.
    /// </summary>
    public void back()
    {
        AdsManager.Instance.BackPress1();        
        Application.LoadLevel("carselection");
    }
    /// <summary>
    /// Steps forward one page; while panel3 is showing, or no panel is active in the hierarchy,
    /// nothing changes.
    /// </summary>
    public void next()
    {
        // The else if limits each press to one step: once panel1 is hidden and panel2 shown, a
        // separate if would see panel2 active and jump straight on to panel3.
        if(panel1.activeInHierarchy)
        {
            panel2.SetActive(true);
            panel1.SetActive(false);

        }
       else if(panel2.activeInHierarchy)
        {
            panel3.SetActive(true);
            panel2.SetActive(false);

        }
    }
    /// <summary>
    /// Mirror of next: it steps back one page and does nothing while panel1 is showing. The else if
    /// again stops a single press from going from panel3 straight to panel1.
    /// </summary>
    public void previous()
    {
        if (panel3.activeInHierarchy)
        {
            panel2.SetActive(true);
            panel3.SetActive(false);

        }
        else if (panel2.activeInHierarchy)
        {
            panel1.SetActive(true);
            panel2.SetActive(false);
        }
    }
}
