using Android.App;
using IronSourceMediation;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using System;

namespace SpringAdvert
{
	/// <summary>
	/// A class to manage the annoying parts of Ads and Advertising SDK initializations, Ad Requests, Calling ads etc. etc. etc.
	/// The system calls this and it calls the actual platform-specific ad systems (eg IronSource) as appropriate.
	/// </summary>
	public static class AdvertManager
	{
		/// <summary>
		/// Volumes captured by MuteGame so RestoreSoundVolume can put them back after an ad. They
		/// start at 0, so restoring before any mute silences the game.
		/// </summary>
		private static float mediaplayerVolumeBeforeAd;
		private static float soundeffectVolumeBeforeAd;

		/// <summary>
		/// Set when a successful rewarded result has been consumed, so the same result is not reported again.
		/// </summary>
		private static bool successResultConsumed;


		/// <summary>
		/// Initialize using the main activity of the Android application and the ad key. Only call this once when your ad-supported app starts.
		/// </summary>
		public static void Initialize(Activity inMainActivity, string inappkey)
		{
			// Call this before any fetch, show or result method. Most of those use the mediation
			// manager it creates and do not check for null.
			AdvertManager_Android.Initialize(inMainActivity, inappkey);
		}

		public static void OnAppResume()
		{
			AdvertManager_Android.OnAppResume();
		}

		public static void OnAppPause()
		{
			AdvertManager_Android.OnAppPause();
		}

		public static void OnAppDestroy()
		{
			AdvertManager_Android.OnAppDestroy();
		}

		/// <summary>
		/// Returns true if the manager has been initialized.
		/// </summary>
		public static bool IsInitialized()
		{
			return AdvertManager_Android.IsInitialized();
		}

		/// <summary>
		/// Enable the ad system.
		/// </summary>
		public static void Enable()
		{
			AdvertManager_Android.Enable();
		}

		/// <summary>
		/// Disable the ad system.
		/// </summary>
		public static void Disable()
		{
			AdvertManager_Android.Disable();
		}

		/// <summary>
		/// Automatic ad fetching is not supported.
		/// </summary>
		public static void EnableAutoFetch()
		{
			// Calling this always throws, so callers must not use it as a switch.
			throw new System.Exception("Not implemented!");
		}

		/// <summary>
		/// Automatic ad fetching is not supported.
		/// </summary>
		public static void DisableAutoFetch()
		{
			throw new System.Exception("Not implemented!");
		}

		/// <summary>
		/// Returns the result of a play/show ad request. Use it to check if an ad has played succesfully or if it errored in some way.
		/// </summary>
		public static AdvertResult GetAdvertResult(bool ConsumeIfCompletedSuccessfully = false)
		{
			// The rewarded result comes straight from the mediation layer, so it stays until that
			// layer reports a new one.
			AdvertResult Result = AdvertManager_Android.GetAdvertResult();

			if (Result != AdvertResult.CompletedSuccessfully)
				successResultConsumed = false;
			else if (successResultConsumed == true)
				return AdvertResult.None;

			// Consuming only applies to a successful completion. Every other result is returned as
			// it is, whatever the flag says.
			if (Result == AdvertResult.CompletedSuccessfully && ConsumeIfCompletedSuccessfully == true)
			{
				successResultConsumed = true;
				return AdvertResult.CompletedSuccessfully;
			}

			return Result;
		}

		/// <summary>
		/// Called every update
		/// </summary>
		public static void Update()
		{
			AdvertManager_Android.Update();
		}

		/// <summary>
		/// Returns true if there is a loaded rewarded video ad.
		/// </summary>
		public static bool ThereAreVideoAdsToShow()
		{
			return AdvertManager_Android.ThereAreAdsToShow();
		}
		

		/// <summary>
		/// Returns true if there is an ad currently playing.
		/// </summary>
		public static bool IsVideoAdPlaying()
		{
			return AdvertManager_Android.IsVideoAdPlaying();
		}

		/// <summary>
		/// Initiates fetching interstitials
		/// </summary>
		public static void FetchInterstitials()
		{
			AdvertManager_Android.FetchInterstitial();
		}

		/// <summary>
		/// Returns true if the adsystem is currently checking for available ads.
		/// </summary>
		public static bool IsCheckingForAvailableAds()
		{
			return AdvertManager_Android.IsCheckingForAvailableAds();
		}


		/// <summary>
		/// Initiates a fetch call.
		/// </summary>
		public static void FetchVideoAds()
		{
			AdvertManager_Android.FetchVideoAds();
		}

		/// <summary>
		/// Plays a video ad. If there are no ads fetched, this does nothing.
		/// </summary>
		public static void PlayVideoAd()
		{
			if (AdvertManager_Android.ThereAreAdsToShow())
				successResultConsumed = false;
			AdvertManager_Android.PlayVideoAd();
		}

		/// <summary>
		/// Returns true if SpringAdvert has notified for the reward. Useful if you allow skipping an ad.
		/// </summary>
		public static bool HasUserEarnedReward()
		{
			return AdvertManager_Android.HasUserEarnedReward();
		}



		/// <summary>
		/// Unlike the rewarded path, this does not reinitialize when the manager is missing or not
		/// ready.
		/// </summary>
		public static bool ThereAreInterstitialAdsToShow()
		{
			return AdvertManager_Android.ThereAreInterstitialAdsToShow();
		}

		public static void ShowInterstitialAdvert()
		{
			AdvertManager_Android.ShowInterstitialAdvert();
		}

		/// <summary>
		/// This mirrors the interstitial result as an AdvertResult, using the same numeric mapping
		/// as the rewarded result.
		/// </summary>
		public static AdvertResult GetInterstitialResult()
		{
			return AdvertManager_Android.GetInterstitialResult();
		}


		/// <summary>
		/// Call this once before showing an ad and pair it with RestoreSoundVolume. A second call
		/// without a restore in between saves the muted zeros over the real volumes.
		/// </summary>
		public static void MuteGame()
		{
			mediaplayerVolumeBeforeAd = MediaPlayer.Volume;
			soundeffectVolumeBeforeAd = SoundEffect.MasterVolume;

			MediaPlayer.Volume = 0.0f;
			SoundEffect.MasterVolume = 0.0f;
		}

		/// <summary>
		/// This writes back whatever the last MuteGame call stored. It does not check whether a
		/// mute actually happened.
		/// </summary>
		public static void RestoreSoundVolume()
		{
			MediaPlayer.Volume = mediaplayerVolumeBeforeAd;
			SoundEffect.MasterVolume = soundeffectVolumeBeforeAd;
		}
	}
}
