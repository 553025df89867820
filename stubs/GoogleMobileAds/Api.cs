// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service that cannot be had
// here. No ads are served: a banner "loads" at once, and the one shared rewarded video loads while
// the network is reachable and plays through at once when shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        // The banner the screen shows, once loaded.
        public static BannerView shown;
        public readonly AdPosition position;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }
        public void LoadAd(AdRequest request) => shown = this;
    }

    public class InterstitialAd { }

    public class Reward : EventArgs
    {
        public double Amount;
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        bool requested;

        public void LoadAd(AdRequest request, string adUnitId) => requested = true;
        public bool IsLoaded() => requested && Application.internetReachability != NetworkReachability.NotReachable;

        public void Show()
        {
            if (!IsLoaded()) return;
            requested = false;
            OnAdRewarded?.Invoke(this, new Reward { Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
