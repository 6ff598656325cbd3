using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests : Scene
{
    [Fact]
    public void AdControllerRequestsShowsAndReloadsItsAds()
    {
        DMAD ads = Ads();
        // Creation alone requests a banner and a rewarded ad, before any frame has run.
        Assert.Equal(new[] { "BannerReqested", "RewardedAd_Requested" }, Engine.AnalyticsEvents);
        Engine.Step(Frame);

        // ShowInterstitial returns true when it goes ahead; each request and each show is logged
        // in a per-scene form and a general form, all within 0.3 s.
        Assert.True(ads.ShowInterstitial("3"));
        Engine.Step(0.3f);
        Assert.Equal(new[] { "AdRequested_Scene_3", "AdRequested", "AdShown_Scene_3", "AdShown" }, Engine.AnalyticsEvents.Skip(2));

        Engine.Step(0.1f);
        // A second show, a tenth of a second later, also reaches AdShown, which makes two.
        ads.ShowInterstitial("4");
        Engine.Step(0.3f);
        Assert.Equal(2, Count("AdShown"));

        // Hiding then showing the banner requests it again, so with the request at creation there
        // are two.
        ads.HideBanner();
        ads.ShowBanner();
        Assert.Equal(2, Count("BannerReqested"));
    }

    [Fact]
    public void LinksOpenTheStorePagesOfTheAccount()
    {
        Ads();
        AdsTestPackage package = Add<AdsTestPackage>("AdsTestPackage");
        Links_Fun links = Add<Links_Fun>("Links");
        links.currentAccount = Links_Fun.SelectAccount.RenreVik;
        Engine.Step(Frame);

        package.RateUS();
        package.MoreFun();
        Assert.Equal(new[] { "market://details?id=com.example.pizza", "https://play.google.com/store/search?q=oblera" }, Engine.OpenedUrls);
        Assert.Equal("https://www.facebook.com/studio-three-example/", links.facebook);
    }

    /// <summary>
    /// A minimal purchase result that records whether FinishPurchase was called.
    /// </summary>
    class Purchase : IInAppPurchaseResult
    {
        public bool finished;

        public void FinishPurchase() { finished = true; }

        public string ProductId { get { return "android.test.purchased"; } }
    }

    [Fact]
    public void PurchaseCheckAcceptsOnlyTheValidSkuAndFinishesPurchases()
    {
        GoogleMobileAdsDemoHandler handler = new GoogleMobileAdsDemoHandler();
        Assert.True(handler.IsValidPurchase("android.test.purchased"));
        Assert.False(handler.IsValidPurchase("android.test.canceled"));

        Purchase purchase = new Purchase();
        handler.ProcessCompletedInAppPurchase(purchase);
        Assert.True(purchase.finished);
    }

    [Fact]
    public void CrossPromotionFollowsTheRemoteAdTypeOfTheScene()
    {
        // An empty crossPromoId leaves no cross-promo unit, and the remote values 0 and 1 set each
        // scene's ad type.
        DMAD ads = Ads(crossPromoId: "");
        Engine.RemoteSettingsValues["Ad_Scene_5"] = 0;
        Engine.RemoteSettingsValues["Ad_Scene_6"] = 1;
        Engine.Step(Frame);

        // Ad type 0 shows nothing and returns false, so no ad is requested at all.
        Assert.False(ads.ShowCrossPromotion("5"));
        Engine.Step(0.4f);
        Assert.Equal(0, Count("AdRequested"));

        // With no cross-promo unit only the interstitial can show.
        Assert.True(ads.ShowCrossPromotion("6"));
        Engine.Step(0.4f);
        Assert.Equal(new[] { "AdShown_Scene_6", "AdShown" }, Engine.AnalyticsEvents.Skip(4));
    }

    [Fact]
    public void RateUsFrequencyIsFourUnlessSetRemotely()
    {
        DMAD ads = Ads();
        // With no remote value the default of four applies; a value set afterwards is read on the
        // next call.
        Assert.Equal(4, ads.getRateUsFrequency());
        Engine.RemoteSettingsValues["ShowRateUsAfterTimes"] = 7;
        Assert.Equal(7, ads.getRateUsFrequency());
    }

    [Fact]
    public void AFailedInterstitialLoadIsRetried()
    {
        // NoFill is static, so it is set before Ads() and cleared after one frame: the first load
        // fails, and the show 0.4 s later works only if the load was tried again.
        AdUnit.NoFill = true;
        DMAD ads = Ads();
        Engine.Step(Frame);
        AdUnit.NoFill = false;
        Engine.Step(Frame);

        ads.ShowInterstitial("3");
        Engine.Step(0.4f);
        Assert.Equal(1, Count("AdShown"));
    }

    [Fact]
    public void WithNoFillTheRewardedVideoIsRetriedTenTimes()
    {
        AdUnit.NoFill = true;
        Ads();
        // One second of no fill gives the first request plus ten retries, 11 in all.
        Engine.Step(1);
        Assert.Equal(11, Count("RewardedAd_Requested"));
    }
}
