/*
 * Wraps one IronSourceManager and passes the app's ad calls to it. It keeps the activity and app
 * key so that a new manager can be built later without the caller. Initialize must run first,
 * because the result and interstitial members use the manager directly. ThereAreAdsToShow and
 * PlayVideoAd instead check its state and call Reinitialize when it is missing or not initialized.
 * Integer result fields on the manager are cast to AdvertResult, so their values must follow the
 * enum's declaration order.
 */
using Android.App;
using IronSourceMediation;
using System;

namespace SpringAdvert
{
	/// <summary>
	/// On Android-specific version of the ad system. Don't use this.
	/// </summary>
	public static class AdvertManager_Android
	{
		static Activity mainActivity = null;
		internal static bool isManagerInitialized = false;
		private static int reinitTimestampMilliSeconds = 0;
		internal static bool isInitializingManager = false;

		//Video ads
		internal static bool areVideoAdsAvailable = false;
		internal static bool isFetchingVideoAds = false;

		//Interstitials
		private static bool hasUserEarnedReward = false;
		private static AdvertResult LastInterstitialResult = AdvertResult.None;

        /// <summary>
        /// Kept only so that Reinitialize can pass the same key to a new manager.
        /// </summary>
        static string appkey;
		private static IronSourceManager mediationManager;

		public static void Initialize(Activity inMainActivity, string inappkey)
		{
			mainActivity = inMainActivity;
            appkey = inappkey;

			// A new manager is built on every call, so calling Initialize twice replaces the
			// earlier instance.
			mediationManager = new IronSourceManager();
			mediationManager.Init(inMainActivity, inappkey);

            isManagerInitialized = true;
        }

		public static void Update()
		{
		}

		public static bool IsInitialized()
		{
			return isManagerInitialized;
		}


		public static void Enable()
		{
		}

		public static void Disable()
		{
		}

		public static void OnAppResume()
		{
			if (mediationManager != null)
			{
				mediationManager.OnResume(mainActivity);
			}
		}

		public static void OnAppPause()
		{
			if (mediationManager != null)
			{
				mediationManager.OnPause(mainActivity);
			}
		}

		public static void OnAppDestroy()
		{
			if (mediationManager != null)
			{
				mediationManager.OnDestroy(mainActivity);
			}
		}



		public static AdvertResult GetAdvertResult()
		{
            var lastresult = mediationManager.LastRewardedVideoResult;
            // The cast maps by enum position, so for example 3 becomes CompletedSuccessfully and 1
            // becomes Playing.
            return (AdvertResult)mediationManager.LastRewardedVideoResult;
		}

		public static AdvertResult GetLastInterstitialResult()
		{
			return (AdvertResult)mediationManager.LastInterstitialResult;
		}

		public static bool ThereAreAdsToShow()
		{
			// Both checks must pass. A manager left over from Reinitialize has
			// isManagerInitialized false, so this returns false and does not touch the manager.
			if (isManagerInitialized == true && mediationManager != null)
			{
                return mediationManager.IsRewardedVideoLoaded;
			}
			else
			{
				Reinitialize();
				return false;
			}
		}

		public static bool IsVideoAdPlaying()
		{
			// 1 is the position of AdvertResult.Playing in the enum.
			return mediationManager.LastRewardedVideoResult == 1;
		}

		public static bool IsInterstitialPlaying()
		{
            return mediationManager.LastInterstitialResult == 1;
		}


		public static bool IsCheckingForAvailableAds()
		{
			return isFetchingVideoAds;
		}



		public static bool ThereAreInterstitialAdsToShow()
		{
			return mediationManager.IsInterstitialLoaded;
		}

		public static void FetchInterstitial()
		{
			mediationManager.RequestNewInterstitial();
		}

		public static void ShowInterstitialAdvert()
		{
			mediationManager.ShowInterstitial();
		}

		public static AdvertResult GetInterstitialResult()
		{
			// Cached in the field as well as returned.
			LastInterstitialResult = (AdvertResult)mediationManager.LastInterstitialResult;
			return LastInterstitialResult;
		}

		/// <summary>
		/// Does nothing on this platform.
		/// </summary>
		public static void FetchVideoAds()
		{
		}

		/// <summary>
		/// Plays a rewarded video ad if one is loaded.
		/// </summary>
		public static void PlayVideoAd()
		{
			if (isManagerInitialized == true && mediationManager != null)
			{
                if (mediationManager.IsRewardedVideoLoaded)
                {
                    mediationManager.ShowRewardedVideo();
                }
			}
			else
			{
				Reinitialize();
			}
		}

		public static bool HasUserEarnedReward()
		{
			return hasUserEarnedReward;
		}

		/// <summary>
		/// Reinitializes the ads, used if something goes wrong and/or the mediation initialization doesn't succeed at the start.
		/// </summary>
		private static void Reinitialize()
		{
			// The guard keeps repeated polling calls from building a new manager each time; after
			// the first call, later calls do nothing.
			if (isInitializingManager == false)
			{
                mediationManager = new IronSourceManager();
                isInitializingManager = true;
                isManagerInitialized = false;
                // Environment.TickCount gives milliseconds since system start and records when the
                // new manager was started.
                reinitTimestampMilliSeconds = Environment.TickCount;
                mediationManager.Init(mainActivity, appkey);
            }
        }
	}
}
