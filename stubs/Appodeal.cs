// Stand-in for the Appodeal ad plugin, an ad service that can't run here: it shows no real ad.
using System;
using System.Threading.Tasks;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener { }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoFinished(double amount, string name);
    }
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1, BANNER_BOTTOM = 2, REWARDED_VIDEO = 4;

        private static int m_adTypes;
        private static IRewardedVideoAdListener m_rewardedListener;

        public static void disableNetwork(string network) { }

        public static void disableLocationPermissionCheck() { }

        public static void initialize(string appKey, int adTypes, bool hasConsent)
        {
            m_adTypes = adTypes;
            Console.WriteLine($"Appodeal: app {appKey}, ad types {adTypes}, consent {hasConsent}");
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener) { }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) => m_rewardedListener = listener;

        /// <summary>
        /// Reports a type as loaded as soon as it was passed to initialize, and show only prints,
        /// whereas the real Appodeal first fetches an ad and then displays it.
        /// </summary>
        public static bool isLoaded(int adType) => (m_adTypes & adType) != 0;

        public static void show(int adType)
        {
            if (!isLoaded(adType))
                return;
            Console.WriteLine($"Appodeal: showing ad type {adType}");
            if (adType == REWARDED_VIDEO)
                Task.Delay(100).ContinueWith(_ => m_rewardedListener.onRewardedVideoFinished(0, ""));
        }
    }
}
