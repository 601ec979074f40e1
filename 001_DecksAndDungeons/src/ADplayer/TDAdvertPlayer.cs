/*
 * Runs a single advert request as a dimmed overlay with a status message. The constructor decides
 * the path: skip entirely, show an advert that is already available, or start a fetch.
 * UpdateAdvertPlayer is then called every frame and polls SpringAdvert.AdvertManager until it gets
 * a result or the fetch passes its time limit. It ends by clearing IsWaiting and setting
 * WasSuccess or WasTimeout, which the caller reads. The static IsPlayingAdvert and
 * WasPlayingAdvert flags are shared by all instances; WasPlayingAdvert lags IsPlayingAdvert by one
 * update.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
using DecksAndDungeons.Utils;
using GalvoVio.Localization;

namespace DecksAndDungeons.ADplayer
{
    class TDAdvertPlayer
    {

       
        GenericUI.BlackOut blackout;
        GenericUI.SimpleTextHandler text;
        public bool IsWaiting;
        public bool WasSuccess;


        bool GettingAdverts;

        float TimeOut;
        public bool WasTimeout;

        bool IsInterstitial;

        float HackyStartTimer;

        internal static bool IsPlayingAdvert;
        internal static bool WasPlayingAdvert;

        bool SkipAD;
        public TDAdvertPlayer(bool _IsInterstitial, Player player, bool SKIPPLAY = false)
        {
            // The non-short-circuit | evaluates both operands. Either disabled adverts or the
            // SKIPPLAY argument turns the whole player into an instant success.
            SkipAD = player.stats.ADisab() | SKIPPLAY;
            // The attempt is tracked before the skip check, so skipped requests are counted too.
            player.tracking.TriedToWatchAdvert(player);
            IsPlayingAdvert = false;

            IsInterstitial = _IsInterstitial;
            blackout = new GenericUI.BlackOut(768);
            blackout.fAlpha = 0.8f;
            IsWaiting = true;

            string text_ = Localization.GetText(0);
            if (!SkipAD)
            {
                if (IsInterstitial)
                {
                    // With nothing ready, a fetch starts and the message changes to text 1.
                    // GettingAdverts makes UpdateAdvertPlayer poll for the fetched advert and run
                    // the timeout.
                    if (!SpringAdvert.AdvertManager.ThereAreInterstitialAdsToShow())
                    {
                        SpringAdvert.AdvertManager.FetchInterstitials();
                        text_ = Localization.GetText(1);
                        GettingAdverts = true;
                    }
                   
                }
                else
                {
                    if (!SpringAdvert.AdvertManager.ThereAreVideoAdsToShow())
                    {
                        SpringAdvert.AdvertManager.FetchVideoAds();
                        text_ = Localization.GetText(1);
                        GettingAdverts = true;
                    }
                }

               // The advert is shown right away only when one was already available. A fetch
               // instead defers showing it to UpdateAdvertPlayer.
               if (!GettingAdverts)
               {
                    if (IsInterstitial)
                    {
                        SpringAdvert.AdvertManager.ShowInterstitialAdvert();
                    }
                    else
                    {
                        SpringAdvert.AdvertManager.PlayVideoAd();
                    }
                }
            }



                   
            // Whichever message was chosen above is laid out once here and placed at (512, 200).
            // Each later status change builds a new handler at the same spot.
            text = new GenericUI.SimpleTextHandler(text_, true, 0.8f, 3);
            text.Location = new Vector2(512, 200);
            text.AutoCompleteParagraph();
        }








        /// <summary>
        /// Per-frame state machine. It fetches (counting toward a timeout), then waits for the
        /// advert to finish and reads its result, and stops changing state once IsWaiting is false.
        /// </summary>
        public void UpdateAdvertPlayer(float DeltaTime)
        {
            // A skipped advert reports success on every call and never touches the text.
            // DrawAdvertPlayer draws nothing in this case either.
            if (SkipAD)
            {
                IsWaiting = false;
                WasSuccess = true;
                return;
            }

            // Captures last frame's value before this update possibly changes IsPlayingAdvert.
            WasPlayingAdvert = IsPlayingAdvert;


            if (IsWaiting)
            {
                if (GettingAdverts)
                {
                    // TimeOut only accumulates while a fetch is pending. It is never reset,
                    // because a fetch happens at most once per instance.
                    TimeOut += DeltaTime;
                    if (IsInterstitial)
                    {
                        if (SpringAdvert.AdvertManager.ThereAreInterstitialAdsToShow())
                        {
                            GettingAdverts = false;
                            SpringAdvert.AdvertManager.ShowInterstitialAdvert();
                            text = new GenericUI.SimpleTextHandler(Localization.GetText(0), true, 0.8f, 3);
                            text.AutoCompleteParagraph();
                            text.Location = new Vector2(512, 200);
                        }
                    }
                    else
                    {
                        // Video adverts also require the manager to have finished checking for
                        // availability before playback starts.
                        if (!SpringAdvert.AdvertManager.IsCheckingForAvailableAds() && SpringAdvert.AdvertManager.ThereAreVideoAdsToShow())
                        {

                            GettingAdverts = false;
                            SpringAdvert.AdvertManager.PlayVideoAd();

                            text = new GenericUI.SimpleTextHandler(Localization.GetText(0), true, 0.8f, 3);
                            text.AutoCompleteParagraph();
                            text.Location = new Vector2(512, 200);
                        }
                    }
                    // Once more than 6 units of DeltaTime have passed while fetching, waiting ends
                    // with WasTimeout set and WasSuccess left false. This check runs after the
                    // availability checks in the same update.
                    if (TimeOut > 6)
                    {
                        WasTimeout = true;
                        IsWaiting = false;
                        text = new GenericUI.SimpleTextHandler(Localization.GetText(2), true, 0.8f, 3);
                        text.AutoCompleteParagraph();
                        text.Location = new Vector2(512, 200);


                    }





                }
                else
                {
                    IsPlayingAdvert = true;


                    // This grace timer gives a video time to actually start before
                    // IsVideoAdPlaying is trusted. For example, on mobile with DeltaTime 1/60 the
                    // result is not read for about 180 frames; on other platforms the wait is 0.
                    HackyStartTimer += DeltaTime;
                    int Waittime = 0;

                    if (Flags.PlatformIsMobile)
                    {
                        Waittime = 3;
                    }

                    // Interstitial results are read on the first update after showing. Video
                    // results are read only once playback has stopped and the grace time has
                    // passed.
                    if ((!SpringAdvert.AdvertManager.IsVideoAdPlaying() && !IsInterstitial && HackyStartTimer > Waittime) || IsInterstitial)
                    {
                        string t_ = "";
                        SpringAdvert.AdvertResult result;
                        if (IsInterstitial)
                        {
                            result = SpringAdvert.AdvertManager.GetInterstitialResult();
                        }
                        else
                        {
                            result = SpringAdvert.AdvertManager.GetAdvertResult(true);
                        }
                        System.Console.WriteLine("[SPRINGADVERT] " + result.ToString());

                        switch (result)
                        {
                            case SpringAdvert.AdvertResult.CompletedSuccessfully:
                                IsWaiting = false;
                                WasSuccess = true;
                                t_ = Localization.GetText(3);
                                break;

                            case SpringAdvert.AdvertResult.Cancelled:
                                t_ = Localization.GetText(4);
                                IsWaiting = false;
                                break;

                            case SpringAdvert.AdvertResult.Error_FailedToPlay: case SpringAdvert.AdvertResult.Error_VideosDepleted: case SpringAdvert.AdvertResult.Error_NotConnectedToNet: case SpringAdvert.AdvertResult.Error_ManagerNotInitialized:
                                t_ = Localization.GetText(5);
                                IsWaiting = false;
                                break;

                            // An empty result gets the same message as a cancellation and also
                            // ends waiting without success.
                            case SpringAdvert.AdvertResult.None:
                                t_ = Localization.GetText(4);
                                IsWaiting = false;
                                break;
                        }

                        text = new GenericUI.SimpleTextHandler(t_, true, 0.8f, 3);
                        text.AutoCompleteParagraph();
                        text.Location = new Vector2(512, 200);
                        // Cleared after every result read. A result that matches no case leaves
                        // IsWaiting true, so the result is read again next update.
                        IsPlayingAdvert = false;
                    }
                }
            }




            text.UpdateSimpleTextHandler(DeltaTime);
        }

        public void DrawAdvertPlayer()
        {
            // Nothing is drawn when the advert was skipped.
            if (!SkipAD)
            {
                blackout.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
                text.DrawSimpleTextHandler(Vector2.Zero, 1, AssetContainer.pointspritebatch05);
            }
        }


    }
}
