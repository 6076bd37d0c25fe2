/*
 * Sets up each ad network through the AdsManager singleton once per app run, and offers public
 * methods that each pass one ad action straight to AdsManager. Awake first resets the time scale.
 * Then, guarded by the static initializeOnce flag, it initializes the AdMob banner and
 * interstitial, Unity Ads, Heyzap, AppLovin and AdColony, plus three native ad slots whose IDs,
 * sizes and positions come from the Inspector. It also loads AppLovin interstitial and rewarded
 * videos.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour
{
    [SerializeField]
    private string BannerId, InterstitialId, unityid, heyzappid, admobRewardedVideo;

    [SerializeField]
    private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
    public string adcolonyZoneID, adcolonyAppID;
    public string smallNativeID, mediumNativeID, largeNativeID;
    public AdPosition smallNativePosition, mediumNativePosition, largeNativePosition;
    /// <summary>
    /// The init calls take width before height, giving native slots of 280x80, 280x132 and 280x250.
    /// </summary>
    public int smallheight = 80, smallwidth = 280, mediumheight = 132, mediumwidth = 280, largeheight = 250, largewidth = 280;

    /// <summary>
    /// Being static, this flag stays false after the first Awake, so the component skips setup when
    /// a later scene holding it loads.
    /// </summary>
    public static bool initializeOnce = true;

    void Awake()
    {
        // This runs on every Awake, not only the first, so loading a scene always undoes a time
        // scale of 0 left by a paused screen.
        Time.timeScale = 1;

        if (initializeOnce)
        {
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);

            AdsManager.Instance.InitUnityadd(unityid);
            AdsManager.Instance.InitHeyzap(heyzappid);
            AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
            AdsManager.Instance.LoadAppLovin();

            AdsManager.Instance.initAdcolonyAds(adcolonyZoneID, adcolonyAppID);



            ////////Native Ads////////////////
            AdsManager.Instance.initSmallNativeAd(smallNativeID,smallwidth,smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID,largewidth,largeheight, largeNativePosition);
            /////////////////////////Rewarded Video Ads////////
            AdsManager.Instance.LoadApLovinRewardedVideo();
            ///////////////////////////////

            initializeOnce = false;
        }
    }

   

    public void adcolonyShow()
    {
        AdsManager.Instance.showAdcolonyAD();
    }
    /// <summary>
    /// Only this request passes the admobRewardedVideo ID; showAdmobRewarded passes no ID.
    /// </summary>
    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
    /// <summary>
    /// The size strings "small", "medium" and "large" select the slots set up by the matching init
    /// calls in Awake.
    /// </summary>
    public void showSmallNativeAd()
    {
        AdsManager.Instance.showNativeAds("small");
    }

    public void showmediumNativeAd()
    {
        AdsManager.Instance.showNativeAds("medium");
    }

    public void showlargeNativeAd()
    {
        AdsManager.Instance.showNativeAds("large");
    }

    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }

    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }

    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }

    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }

    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }
    public void showApplovin()
    {
        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Awake loads AppLovin only once, so this lets a caller load the next ad after one has been
    /// shown.
    /// </summary>
    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin();
    }
    public void showRewardedApplovin()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
   
}
