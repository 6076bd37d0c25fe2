// Plain stand-in for the game's ad manager over several ad networks (ad services, not rebuilt):
// each call prints one line. A rewarded video finishes at once and reports its reward the way the
// game reads it, PlayerPrefs "GetReward" = "true".
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();
    public static bool BannerAtLeft;

    static void Say(string call)
    {
        Debug.Log("[ads] " + call);
    }

    static void Reward(string call)
    {
        Say(call);
        PlayerPrefs.SetString("GetReward", "true");
    }

    public void LoadAppLovin() { Say("LoadAppLovin"); }
    public void LoadApLovinRewardedVideo() { Say("LoadApLovinRewardedVideo"); }
    public void showAdcolonyAD() { Say("showAdcolonyAD"); }
    public void hideSmallNativeAd() { Say("hideSmallNativeAd"); }
    public void hideMediumNativeAd() { Say("hideMediumNativeAd"); }
    public void hideLargeNativeAd() { Say("hideLargeNativeAd"); }
    public void showBanner() { Say("showBanner"); }
    public void hideBanner() { Say("hideBanner"); }
    public void ShowInterstitail() { Say("ShowInterstitail"); }
    public void ShowUnityADS() { Say("ShowUnityADS"); }
    public void ShowAppLovin() { Say("ShowAppLovin"); }
    public void heyzapShow() { Say("heyzapShow"); }
    public void showTestSuite() { Say("showTestSuite"); }
    public void QuitAD() { Say("QuitAD"); }
    public void PauseAD() { Say("PauseAD"); }
    public void LevelCompleteAD() { Say("LevelCompleteAD"); }
    public void LevelFailAd() { Say("LevelFailAd"); }
    public void initAdmobBanner(string id) { Say("initAdmobBanner"); }
    public void initAdmobInterstitial(string id) { Say("initAdmobInterstitial"); }
    public void InitUnityadd(string id) { Say("InitUnityadd"); }
    public void InitHeyzap(string id) { Say("InitHeyzap"); }
    public void InitAppLovin(string id) { Say("InitAppLovin"); }
    public void RequestRewardBasedVideo(string id) { Say("RequestRewardBasedVideo"); }
    public void showNativeAds(string kind) { Say("showNativeAds" + " " + kind); }
    public void initAdcolonyAds(string zoneId, string appId) { Say("initAdcolonyAds"); }
    public void initSmallNativeAd(string id, int width, int height, AdPosition position) { Say("initSmallNativeAd"); }
    public void initMediumNativeAd(string id, int width, int height, AdPosition position) { Say("initMediumNativeAd"); }
    public void initLargeNativeAd(string id, int width, int height, AdPosition position) { Say("initLargeNativeAd"); }
    public void ShowRewardBasedVideo() { Reward("ShowRewardBasedVideo"); }
    public void ShowApLovinRewardedVideo() { Reward("ShowApLovinRewardedVideo"); }
    public void ShowRewardedUnityADS() { Reward("ShowRewardedUnityADS"); }
}
