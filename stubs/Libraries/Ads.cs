// Plain stand-in for Android.Gms.Ads (the ad service, not rebuilt): no ad ever loads; a load reports
// a failure to the listener.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Gms.Ads
{
    public static class MobileAds
    {
        public static void Initialize(Context c, string appId) { }
    }

    public class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdFailedToLoad(int errorCode) { }
        public virtual void OnAdClosed() { }
    }

    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeNoFill = 3;
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : ViewGroup
    {
        public AdView(Context c) : base(c) { }
        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        /// <summary>
        /// Every load here reports a no-fill failure; the real AdView can load an ad and call
        /// OnAdLoaded.
        /// </summary>
        public void LoadAd(AdRequest r) => Post(() => AdListener?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
        public void Pause() { }
        public void Resume() { }
        public void Destroy() { }
    }

    public class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context c) { }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        /// <summary>
        /// Always false here, unlike the real InterstitialAd after a successful load.
        /// </summary>
        public bool IsLoaded => false;
        public void LoadAd(AdRequest r) => Android.OS.Looper.MainLooper.Enqueue(() => AdListener?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
        public void Show() { }
    }
}

namespace Android.Gms.Ads.Reward
{
    public interface IRewardItem { }
    public interface IRewardedVideoAdListener
    {
        void OnRewarded(IRewardItem reward);
        void OnRewardedVideoAdClosed();
        void OnRewardedVideoAdFailedToLoad(int errorCode);
        void OnRewardedVideoAdLeftApplication();
        void OnRewardedVideoAdLoaded();
        void OnRewardedVideoAdOpened();
        void OnRewardedVideoStarted();
    }
}
