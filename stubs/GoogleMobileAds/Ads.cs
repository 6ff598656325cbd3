// Stand-in for the Google Mobile Ads network: the banner, interstitial and rewarded video ads
// that DMAD loads and shows. Nothing is drawn.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView : AdUnit
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) { Load(); }

        public void Show() { }

        public void Destroy() { destroyed = true; }
    }

    public class InterstitialAd : AdUnit
    {
        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request) { Load(); }

        public void Show() { Present(null); }
    }

    public class RewardBasedVideoAd : AdUnit
    {
        internal static RewardBasedVideoAd instance;

        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd()); }
        }

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId) { Load(); }

        public void Show()
        {
            Present(() =>
            {
                Raise(OnAdStarted);
                if (OnAdRewarded != null) OnAdRewarded(this, new Reward("coins", 1));
            });
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }

            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
        public static readonly AdSize MediumRectangle = new AdSize();
        public static readonly AdSize IABBanner = new AdSize();
        public static readonly AdSize Leaderboard = new AdSize();
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs(string message) { Message = message; }

        public string Message { get; private set; }
    }

    public class Reward : EventArgs
    {
        public Reward(string type, double amount) { Type = type; Amount = amount; }

        public string Type { get; private set; }

        public double Amount { get; private set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
