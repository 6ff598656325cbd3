// Stand-in for the Google Mobile Ads network: what banners, interstitials and rewarded videos share.
// Like the real network it answers later, on the next frame, never inside the call. NoFill, set
// only by the host or a test's own call, takes the network's fill away.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdUnit
    {
        public static bool NoFill;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable 67 // raised only when a player taps an ad
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

        protected bool destroyed;
        bool loaded;

        internal static void ResetNetwork()
        {
            NoFill = false;
            RewardBasedVideoAd.instance = null;
        }

        protected void Load()
        {
            Engine.NextFrame(() =>
            {
                if (destroyed) return;
                if (NoFill)
                {
                    if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs("No fill"));
                    return;
                }
                loaded = true;
                Raise(OnAdLoaded);
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // A shown ad is used up: it opens, plays, then closes.
        protected void Present(Action playing)
        {
            if (!loaded) return;
            loaded = false;
            Engine.NextFrame(() =>
            {
                Raise(OnAdOpening);
                if (playing != null) playing();
                Raise(OnAdClosed);
            });
        }

        protected void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
