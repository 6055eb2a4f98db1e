// Stand-in for the game's ad service (banners, full-screen and rewarded video ads): it shows no ad.
// It keeps which banners are up and the last full-screen ad asked for, so the host can show them.
using System.Collections.Generic;

public enum AdsTypeAndDefaultSetting { levelcomplete, Pause, LevelSelectionBack }

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    /// <summary>Set when coins are granted for a video; none is granted here.</summary>
    public static bool cashincrement;

    public readonly SortedSet<string> banners = new SortedSet<string>();
    public string fullScreenAd;

    public void ShowAdmobSmallBannerTopLeft() => banners.Add("top left");
    public void ShowAdmobSmallBannerTopRight() => banners.Add("top right");
    public void HideAdmobSmallBannerAtTopLeft() => banners.Remove("top left");
    public void HideAdmobSmallBannerAtTopRight() => banners.Remove("top right");
    public void ShowAdmobLargeBannerAtBottomLeft_As_Small() => banners.Add("bottom left");
    public void ShowAdmobLergeBannerAtBottomRight_As_Small() => banners.Add("bottom right");
    public void HideAdmobLargeBannerAtBottomLeft() => banners.Remove("bottom left");
    public void HideAdmobLargeBannerAtBottomRight() => banners.Remove("bottom right");

    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) => fullScreenAd = type.ToString();
    public void BackPress1() => fullScreenAd = "back press";

    /// <summary>No rewarded video is ever available here: FreeCoins says so, and nothing is granted.</summary>
    public void Vunglerewarded() => FreeCoins.show = true;
}
