// Stands in for the IronSource ad mediation SDK (namespace IronSourceMediation) on this machine: no ad
// is ever available, unless a test's own call sets one (SetAdsAvailableForTest).
using Android.App;

namespace IronSourceMediation
{
    public class IronSourceManager
    {
        // Results are the ints the SDK reports, read by the app in this order:
        // 0 preparing, 1 playing, 2 cancelled, 3 completed, ... 8 none.
        private const int Completed = 3;
        private const int None = 8;

        private static bool rewardedVideoAvailable;
        private static bool interstitialAvailable;

        public int LastRewardedVideoResult = None;
        public int LastInterstitialResult = None;

        /// <summary>Test-only: makes one rewarded video and/or one interstitial available.</summary>
        public static void SetAdsAvailableForTest(bool rewardedVideo, bool interstitial)
        {
            rewardedVideoAvailable = rewardedVideo;
            interstitialAvailable = interstitial;
        }

        public bool IsRewardedVideoLoaded { get { return rewardedVideoAvailable; } }

        public bool IsInterstitialLoaded { get { return interstitialAvailable; } }

        public void Init(Activity activity, string appKey) { }

        public void OnResume(Activity activity) { }

        public void OnPause(Activity activity) { }

        public void OnDestroy(Activity activity) { }

        /// <summary>Asks the ad network for an interstitial; it never has one.</summary>
        public void RequestNewInterstitial() { }

        /// <summary>Plays the loaded video to its end at once; without one, nothing happens.</summary>
        public void ShowRewardedVideo()
        {
            if (rewardedVideoAvailable)
            {
                rewardedVideoAvailable = false;
                LastRewardedVideoResult = Completed;
            }
        }

        public void ShowInterstitial()
        {
            if (interstitialAvailable)
            {
                interstitialAvailable = false;
                LastInterstitialResult = Completed;
            }
        }
    }
}
