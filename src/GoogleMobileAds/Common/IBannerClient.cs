/*
 * Contract for a banner view. It can be created at an anchored AdPosition or at x,y coordinates,
 * then load an ad from an AdRequest, and be shown, hidden or destroyed, with events for load,
 * failure, opening, closing and leaving the app.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        /// <summary>
        /// Places the view at explicit x,y coordinates instead of an AdPosition anchor.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize,
                              int x, int y);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
