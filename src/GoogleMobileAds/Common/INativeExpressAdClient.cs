namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // The native express ad client interface.
    public interface INativeExpressAdClient
    {
        /// <summary>
        /// These are the same five events as the banner and interstitial clients.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// LoadAd returns nothing, so a failed load is seen only through this event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the native express ad view with the specified ad unit ID, ad size and position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Creates the native express ad view with the specified ad unit ID, ad size and position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                              int x, int y);

        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Displays the native express ad view.
        void ShowNativeExpressAdView();

        // Hides the native express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
