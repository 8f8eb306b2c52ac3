// Stand-ins for the four ad services (AdMob, Heyzap, StartApp, Unity Ads). No ad is fetched: each prints
// what a player would see and keeps its interstitial's readiness, ready once loaded and used up when shown.
// None of them sets ADSUNLOCK, the paid no-ads flag.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdSize { MediumRectangle }
    public enum AdPosition { TOP_LEFT, TOP_RIGHT, BOTTOM_RIGHT }

    public class Admob
    {
        internal static Admob instance;
        bool ready;
        /// <summary>The banners on screen, by name.</summary>
        public readonly Dictionary<string, AdPosition> Banners = new Dictionary<string, AdPosition>();

        public static Admob Instance() => instance ??= new Admob();
        public void initAdmob(string bannerId, string interstitialId) { }
        public void loadInterstitial() => ready = true;
        public bool isInterstitialReady() => ready;
        public void showInterstitial()
        {
            if (ready) Console.WriteLine("AdMob interstitial shown");
            ready = false;
        }
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
        {
            Banners[name] = position;
            Console.WriteLine("AdMob banner " + name + " shown at " + position);
        }
        public void removeBanner(string name)
        {
            if (Banners.Remove(name)) Console.WriteLine("AdMob banner " + name + " removed");
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;
        public static void Start(string publisherId, int flags) { }
    }

    public static class HZInterstitialAd
    {
        internal static bool available;
        public static void Fetch() => available = true;
        public static bool IsAvailable() => available;
        public static void Show()
        {
            if (available) Console.WriteLine("Heyzap interstitial shown");
            available = false;
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        internal static bool loaded;
        public static void init() { }
        public static void loadAd() => loaded = true;
        public static void showAd()
        {
            if (loaded) Console.WriteLine("StartApp ad shown");
            loaded = false;
        }
        public static void showSplash() => Console.WriteLine("StartApp splash shown");
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool ready;
        /// <summary>
        /// Ready at once here; Unity Ads becomes ready only after an ad has been fetched over the
        /// network following Initialize.
        /// </summary>
        public static void Initialize(string gameId) => ready = true;
        public static bool IsReady() => ready;
        public static void Show()
        {
            if (ready) Console.WriteLine("Unity Ads ad shown");
            ready = false;
        }
    }
}
