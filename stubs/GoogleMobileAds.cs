// Stand-in for Google Mobile Ads (namespace GoogleMobileAds.Api), an ad service: LoadAd makes a
// rewarded video loaded; Show plays it at once, spending it and raising OnAdRewarded, then OnAdClosed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
    public static class MobileAds {
        public static void Initialize(string appId) { }
    }

    public class AdRequest {
        public class Builder {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class Reward : EventArgs { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class RewardBasedVideoAd {
        public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();

        bool loaded;

        /// <summary>Never raised: the stand-in always has an ad to load.</summary>
#pragma warning disable CS0067
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore CS0067
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }
        public bool IsLoaded() { return loaded; }

        public void Show() {
            if (!loaded) return;
            loaded = false;
            Debug.Log("Ads: rewarded video played");
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
