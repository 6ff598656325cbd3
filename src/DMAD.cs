/*
 * Singleton that loads and shows Google Mobile Ads banner, interstitial, cross-promotion and
 * rewarded video units, logging each step as a Unity Analytics custom event. Awake, or the lazy
 * Instance getter, keeps one object alive across scenes, and initializeAds wires the rewarded
 * callbacks and sends the first requests. Show calls go through the showAd coroutine, which
 * displays a loaded ad or requests a new one. The opened callbacks preload the next ad, and failed
 * loads retry through counters capped at ten. Remote Settings values decide which ad a scene gets
 * and feed isShowLoading and getRateUsFrequency.
 */
using UnityEngine;
using System.Collections;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Analytics;

public class DMAD : MonoBehaviour
{
    /// <summary>
    /// Filled by whichever runs first: Awake, or the Instance getter's FindObjectOfType lookup.
    /// </summary>
    private static DMAD instance;
    BannerView bannerView;
    InterstitialAd interstitial;
    InterstitialAd interstitialDirect;
    RewardBasedVideoAd rewardBasedVideo;
    [Header("MelviVio Mediation 1.0")]
    public bool isHideAds;
    public bool isTestAds;
    public AdPosition bannerPosition;
    public GameAccount gameAccount;
    GameObject noAd;
    /// <summary>
    /// Set by showAd when the matching unit is shown. RetryInterstitial reads these flags on the
    /// next opened callback to re-request that unit, then clears them.
    /// </summary>
    bool isInterShow;
    bool isCPShow;
    /// <summary>
    /// One counter is shared by both interstitial units and is reset to 0 on any successful
    /// interstitial load. rewardedRetry plays the same role for rewarded video.
    /// </summary>
    int interRetry;
    int rewardedRetry;

    [Header("Google Play IDs")]
    public string gPBannerID = string.Empty;
    public string gPInterstitialID = string.Empty;
    public string gPCrossPromoID = string.Empty;
    public string gPRewardedID = string.Empty;

    [Space(10)]
    public string bundleIdentifier = string.Empty;

    [Header("iOS Ad IDs")]
    public string iOSBannerID = string.Empty;
    public string iOSInterstitialID = string.Empty;
    public string iOSCrossPromoID = string.Empty;
    public string iOSRewardedID = string.Empty;

    [Space(10)]
    public string iOSGameURL = string.Empty;

    [Space(10)]
    public bool showBannerOnStart = true;
    public BannerType admobBannerType = BannerType.SMART_BANNER;

    /// <summary>
    /// Holds the last scene tag passed to a show call. It becomes part of the AdShown and AdClicked
    /// event names.
    /// </summary>
    string sceneNumber = string.Empty;
    // Instance of AdController
    public static DMAD Instance
    {
        get
        {
            if (instance == null)
            {
                // The lazy lookup also marks the found object DontDestroyOnLoad, so a caller that
                // reaches Instance before any Awake still gets an object that persists across
                // scenes.
                instance = FindObjectOfType<DMAD>();
                if (instance && instance.gameObject)
                {
                    DontDestroyOnLoad(instance.gameObject);
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            initializeAds();
            DontDestroyOnLoad(this);
        }
        else
        {
            Debug.Log("DMAD: Instance not null");
            // A second DMAD object is destroyed. If the getter already assigned this object before
            // its Awake ran, the first branch is skipped, so ads are initialized here instead.
            if (this != instance)
            {
                Debug.Log("DMAD: != instance");
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
                initializeAds();
                DontDestroyOnLoad(this);
            }
        }

    }

    // Use this for initialization
    void initializeAds()
    {
        // RewardBasedVideoAd.Instance is one shared object, so its handlers are attached only here
        // and later requests reuse it.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

        if (showBannerOnStart)
        {
            RequestBanner();
        }
        RequestInterstitial();
        RequestCrossPromo();
        RequestRewardBasedVideo();
    }

    public void LogScreen(string title)
    {
        if (!isHideAds)
        {
        }

    }

    void RequestBanner()
    {
        if (isTestAds)
        {
            Debug.Log("Banner ID: " + gPBannerID);
        }


        // This event is logged before the ID and isHideAds checks, so it counts request attempts
        // rather than banners actually created.
        LogEvent("BannerReqested");

        // Showing Admob...........

        if (!gPBannerID.Equals(string.Empty) && !isHideAds)
        {

            // Each enum value maps to the matching AdSize. The view is shown as soon as LoadAd has
            // been called.
            switch (admobBannerType)
            {
                case BannerType.BANNER:
                    bannerView = new BannerView(gPBannerID, AdSize.Banner, bannerPosition);
                    break;
                case BannerType.IAB_BANNER:
                    bannerView = new BannerView(gPBannerID, AdSize.IABBanner, bannerPosition);
                    break;
                case BannerType.LEADERBOARD:
                    bannerView = new BannerView(gPBannerID, AdSize.Leaderboard, bannerPosition);
                    break;
                case BannerType.MEDIUM_RECTANGLE:
                    bannerView = new BannerView(gPBannerID, AdSize.MediumRectangle, bannerPosition);
                    break;
                case BannerType.SMART_BANNER:
                    bannerView = new BannerView(gPBannerID, AdSize.SmartBanner, bannerPosition);
                    break;
            }

            // Called when an ad request has successfully loaded.
            bannerView.OnAdLoaded += HandleAdLoaded;
            // Called when an ad request failed to load.
            bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
            // Called when an ad is clicked.
            bannerView.OnAdOpening += HandleAdOpened;
            // Called when the user returned from the app after an ad click.
            bannerView.OnAdClosed += HandleAdClosed;
            // Called when the ad click caused the user to leave the application.
            bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

            // Load a banner ad.
            bannerView.LoadAd(createAdRequest());

            // Show the banner
            bannerView.Show();
        }
    }

    /// <summary>
    /// The view is destroyed, not just hidden, so the next ShowBanner finds null and builds a fresh
    /// banner through RequestBanner.
    /// </summary>
    public void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
            bannerView = null;
        }

    }

    /// <summary>
    /// Called while no banner exists, this requests one. RequestBanner then shows it regardless of
    /// showBannerOnStart, unless the ID is empty or isHideAds is set.
    /// </summary>
    public void ShowBanner()
    {
        if (bannerView != null)
        {
            // Show the banner
            bannerView.Show();
            Instance.LogEvent("BannerShown");
        }
        else
        {
            RequestBanner();
        }
    }

    /// <summary>
    /// Each call builds a new InterstitialAd and attaches handlers to it. The previous object is
    /// replaced, not reused.
    /// </summary>
    void RequestInterstitial()
    {
        if (isTestAds)
        {
            Debug.Log("Interstitial ID: " + gPInterstitialID);
        }

        if (!gPInterstitialID.Equals(string.Empty))
        {
            interstitial = new InterstitialAd(gPInterstitialID);
            // Called when an ad request has successfully loaded.
            interstitial.OnAdLoaded += HandleInterstitialLoaded;
            // Called when an ad request failed to load.
            interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
            // Called when an ad is shown.
            interstitial.OnAdOpening += HandleInterstitialOpened;
            // Called when the ad is closed.
            interstitial.OnAdClosed += HandleInterstitialClosed;
            // Called when the ad click caused the user to leave the application.
            interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
            // Load an interstitial ad.
            Debug.Log("Request for Interstitial");

            interstitial.LoadAd(createAdRequest());
        }
        else
        {
            Debug.Log("Provide Interstitial Id");
        }
    }
    /// <summary>
    /// This unit uses the same handlers as the regular interstitial. Those handlers compare sender
    /// against the two fields to tell the units apart.
    /// </summary>
    void RequestCrossPromo()
    {
        if (isTestAds)
        {
            Debug.Log("CrossPromo ID: " + gPCrossPromoID);
        }

        if (!gPCrossPromoID.Equals(string.Empty))
        {
            interstitialDirect = new InterstitialAd(gPCrossPromoID);
            // Called when an ad request has successfully loaded.
            interstitialDirect.OnAdLoaded += HandleInterstitialLoaded;
            // Called when an ad request failed to load.
            interstitialDirect.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
            // Called when an ad is shown.
            interstitialDirect.OnAdOpening += HandleInterstitialOpened;
            // Called when the ad is closed.
            interstitialDirect.OnAdClosed += HandleInterstitialClosed;
            // Called when the ad click caused the user to leave the application.
            interstitialDirect.OnAdLeavingApplication += HandleInterstitialLeftApplication;
            // Load Cross Promo
            interstitialDirect.LoadAd(createAdRequest());
            Debug.Log("Request for CrossPromo");

        }
        else
        {
            Debug.Log("Provide Cross Promotion Id");
        }
    }
    /// <summary>
    /// Logged on every call, including the retries made from the failed and opened callbacks.
    /// </summary>
    void RequestRewardBasedVideo()
    {
        LogEvent("RewardedAd_Requested");
        if (isTestAds)
        {
            Debug.Log("RewardBasedVideo ID: " + gPRewardedID);
        }

        if (!gPRewardedID.Equals(string.Empty))
        {
            rewardBasedVideo.LoadAd(createAdRequest(),
                                    gPRewardedID);
        }
        else
        {
            Debug.Log("Provide Rewarded Video Id");
        }


    }

    /// <summary>
    /// In test mode, extra test device entries are added to the request. Both branches register the
    /// simulator.
    /// </summary>
    private AdRequest createAdRequest()
    {

        if (isTestAds)
        {
            return new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddTestDevice("TEST_DEVICE_ID_3")
            .Build();
        }
        else
        {
            return new AdRequest.Builder().
            AddTestDevice("SIMULATOR").
            Build();
        }

    }

    /// <summary>
    /// data is fixed at 1, so this always targets the regular interstitial. The returned bool comes
    /// from Remote Settings, not from whether an ad was shown.
    /// </summary>
    public bool ShowInterstitial(string sceneNum)
    {
        int data = 1;


        StartCoroutine(showAd(data));

        LogEvent("AdRequested_Scene_" + sceneNum);
        LogEvent("AdRequested");

        // This assignment comes after StartCoroutine, but showAd waits 0.3 s before reading
        // sceneNumber, so its AdShown events still get this value.
        sceneNumber = sceneNum;

        return isShowLoading();


    }
    /// <summary>
    /// Example: with no remote value, "Ad_Scene_3" defaults to 2, the cross-promo. A value of 1
    /// gives the interstitial, and 0 returns false with no ad or events. Any other nonzero value
    /// logs the request events, but showAd then shows nothing.
    /// </summary>
    public bool ShowCrossPromotion(string sceneNum)
    {
        int data = RemoteSettings.GetInt("Ad_Scene_" + sceneNum, 2);
        if (data != 0)
        {

            StartCoroutine(showAd(data));

            LogEvent("AdRequested_Scene_" + sceneNum);
            LogEvent("AdRequested");

            sceneNumber = sceneNum;

            return isShowLoading();

        }
        else
        {
            return false;
        }
    }

    public void ShowRewardBasedVideo()
    {
        if (!isHideAds)
        {
            // When the video is not loaded, a new load is started and nothing is shown for this
            // call.
            if (rewardBasedVideo.IsLoaded())
            {
                rewardBasedVideo.Show();
                LogEvent("RewardedAdShown");
            }
            else
            {
                print("Reward based video ad is not ready yet.");
                RequestRewardBasedVideo();

            }
        }
    }
    /// <summary>
    /// Re-requests only the units that showAd flagged as shown, so a unit that was not just
    /// displayed is left loaded.
    /// </summary>
    void RetryInterstitial()
    {

        if (isInterShow)
        {
            RequestInterstitial();
            isInterShow = false;
        }
        if (isCPShow)
        {
            RequestCrossPromo();
            isCPShow = false;
        }

    }


    /// <summary>
    /// The Android and iOS accounts are checked in two separate if-chains. An account that matches
    /// neither returns an empty string, which callers pass straight to Application.OpenURL.
    /// </summary>
    public string ShowMoreFun()
    {
        string link = string.Empty;
        if (gameAccount == GameAccount.RenreVik_Android)
        {
            link = "https://play.google.com/store/search?q=renrevik";
        }
        else if (gameAccount == GameAccount.DorriVex_Android)
        {
            link = "https://play.google.com/store/search?q=dorrivex";
        }

        else if (gameAccount == GameAccount.ObleRa_Android)
        {
            link = "https://play.google.com/store/search?q=oblera";
        }
        else if (gameAccount == GameAccount.TelvoLio_Android)
        {
            link = "https://play.google.com/store/search?q=TelvoLio";
        }

        else if (gameAccount == GameAccount.Norsarex_Android)
        {
            link = "https://play.google.com/store/search?q=norsarex&c=apps";
        }
        else if (gameAccount == GameAccount.MelviVio_Android)
        {
            link = "https://play.google.com/store/search?q=melviVio&c=apps";
        }

        if (gameAccount == GameAccount.TelvoLio_Ios)
        {
            link = "https://itunes.apple.com/us/developer/example-developer-one/id1000000001";
        }
        else if (gameAccount == GameAccount.MelviVio_Ios)
        {
            link = "https://itunes.apple.com/us/developer/example-developer-two/id1000000002";
        }
        else if (gameAccount == GameAccount.RenreVik_Ios)
        {
            link = "https://itunes.apple.com/us/developer/example-developer-three/id1000000003";
        }

        LogEvent("MoreFunBtnPressed");

        return link;
    }


    public string ShowRateUs()
    {
        string link = string.Empty;

        // Builds a store details URI from bundleIdentifier. An empty identifier still yields a
        // link, just with no ID.
        link = "market://details?id=" + bundleIdentifier;



        LogEvent("RateUsBtnPressed");

        return link;
    }


    #region ADMOB CallBack
    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
        // Leaving the app from a banner counts as a banner click in analytics.
        LogEvent("BannerClicked");


    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        // Any successful interstitial or cross-promo load resets the shared retry budget.
        interRetry = 0;
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);

        // Example: after ten failed loads in a row with no success in between, interRetry reaches
        // 10 and failures are only logged from then on.
        if (interRetry < 10)
        {
            interRetry++;
            // The ad that failed is requested again, not the one last shown as on opening.
            if (sender == interstitial) RequestInterstitial();
            if (sender == interstitialDirect) RequestCrossPromo();
        }
    }

    /// <summary>
    /// Opening an ad is used as the moment to preload the next one, and each open uses up one unit
    /// of the same shared retry budget.
    /// </summary>
    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
        if (interRetry < 10)
        {
            interRetry++;
            RetryInterstitial();
        }
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");


    }


    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");

        // sceneNumber holds the tag of the most recent show request.
        LogEvent("AdClicked_Scene_" + sceneNumber);
        LogEvent("AdClicked");

    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        rewardedRetry = 0;
        print("HandleRewardBasedVideoLoaded event received.");


    }

    /// <summary>
    /// Failed rewarded loads retry immediately, up to ten times, until a load succeeds and resets
    /// the count.
    /// </summary>
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);

        if (rewardedRetry < 10)
        {
            rewardedRetry++;
            RequestRewardBasedVideo();
        }
    }




    /// <summary>
    /// Requests the next rewarded video as soon as the current one opens, using the same capped
    /// counter.
    /// </summary>
    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
        if (rewardedRetry < 10)
        {
            rewardedRetry++;
            RequestRewardBasedVideo();
        }
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");

    }

    /// <summary>
    /// Only logs the reward type and amount; no other state changes here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print("Ad HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " Test Coins" + type);

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
        LogEvent("RewardedAdClicked");

    }

    #endregion
    #endregion

    /// <summary>
    /// adType 2 shows the cross-promo and adType 1 shows the interstitial; any other value does
    /// nothing. When a unit is loaded it is shown, flagged for reload and logged. When it is not
    /// loaded, a new request is sent. A null unit, meaning its ID was empty, is skipped.
    /// </summary>
    IEnumerator showAd(int adType)
    {
        // The 0.3 s wait also lets the caller set sceneNumber before the events below read it.
        yield return new WaitForSeconds(0.3f);
        if (adType == 2)
        {
            if (!isHideAds)
            {
                if (interstitialDirect != null)
                {
                    if (interstitialDirect.IsLoaded())
                    {
                        interstitialDirect.Show();

                        isCPShow = true;
                        LogEvent("AdShown_Scene_" + sceneNumber);
                        LogEvent("AdShown");

                    }
                    else
                    {
                        print("Cross Promo is not ready yet.");
                        RequestCrossPromo();

                    }
                }
            }


        }

        else if (adType == 1)
        {
            if (!isHideAds)
            {
                if (interstitial != null)
                {
                    if (interstitial.IsLoaded())
                    {
                        interstitial.Show();
                        isInterShow = true;
                        LogEvent("AdShown_Scene_" + sceneNumber);
                        LogEvent("AdShown");
                    }
                    else
                    {
                        print("Interstitial is not ready yet.");
                        RequestInterstitial();

                    }
                }

            }
        }
    }

    public bool isShowLoading()
    {
        // Defaults to active. Only a remote value of exactly 0 gives false.
        int data = RemoteSettings.GetInt("IsAdLoadingActive", 1);

        if (data == 0)
        {
            return false;
        }
        else
        {
            return true;
        }

    }

    public void LogEvent(string eventString)
    {
        // Every analytics event in this class passes through this single call.
        Analytics.CustomEvent(eventString);
    }





    public int getRateUsFrequency()
    {
        // The remote value decides how often rate-us is offered, with 4 as the fallback.
        int data = RemoteSettings.GetInt("ShowRateUsAfterTimes", 4);

        return data;
    }
}
