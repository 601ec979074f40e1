/*
 * Builds and runs the tracker screen's action button, chosen once in the constructor from the
 * player's tracker state: a button to pick a monster, a play button with a tries-left box, or a
 * button to watch an advert. Update reports a pick request through WentToMonsterSelect, or moves a
 * ready hunt into the gameplay state. For an advert it hands a new TDAdvertPlayer back through the
 * ref parameter, and the caller runs it. Every element is drawn shifted by LerpValue * 1024
 * pixels, so the whole panel slides with the owner's lerper.
 */
namespace DecksAndDungeons.Tracker.TrackerScreenUI
{
    using DecksAndDungeons.ADplayer;
    using DecksAndDungeons.Characters;
    using DecksAndDungeons.GenericUI;
    using DecksAndDungeons.PlayerDir;
    using DecksAndDungeons.PlayerDir.Tracker;
    using DecksAndDungeons.Tutorials;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Localization;
    using System.Collections.Generic;

    class TrackerScreenUIManager
    {
        /// <summary>
        /// The constructor adds at most one button. The list is empty when the advert button, or
        /// nothing, is shown.
        /// </summary>
        List<TextButton> TrackOrPlayNow;
        WatchAdvertButton watchadvert;
        TrackThisSelector trackthis;

        SimpleTextBox GoesLeft;

        bool IsPlayNow;

        /// <summary>
        /// Slides the advert button off screen after it has been used. While its value is not 0 the
        /// button ignores presses.
        /// </summary>
        LerpHandler_Float lAdvertButtonLerper;

        public TrackerScreenUIManager(Player player)
        {
            float scale = 3;
            if (DebugFlags.IsPremiumPCVersion)
            {
                scale = RenderMath.GetPixelSizeBestMatch(2);
            }

            TrackOrPlayNow = new List<TextButton>();
            // Nothing is built for an unrevealed tracker or when IsPremiumPCVersionSteamDEMO is
            // set.
            if (player.trackerinfo.HasBeenRevealed && (DebugFlags.IsPremiumPCVersionSteamDEMO == false))
            {
                if (!player.trackerinfo.IsTracking && !player.trackerinfo.IsReadyForBattle)
                {
                    TrackOrPlayNow.Add(new TextButton(Localization.GetText(808), 200));
                    TrackOrPlayNow[0].vLocation = new Vector2(900, 650);
                }
                else if (player.trackerinfo.IsReadyForBattle)
                {
                    IsPlayNow = true;
                    GoesLeft = new SimpleTextBox(string.Format(Localization.GetText(809), player.trackerinfo.GetTriesLeft()), 300, true, scale);

                    if (DebugFlags.IsPremiumPCVersion)
                    {
                        GoesLeft.FrameForWHoleThing.scale = scale / 2.0f;
                    }

                    TrackOrPlayNow.Add(new TextButton(string.Format( Localization.GetText(810), EnemyData.GetEnemyDisplayName(player.trackerinfo.GetTrackedMonster())), 300));
                    GoesLeft.Location = new Vector2(870, 400);

                    TrackOrPlayNow[0].vLocation = new Vector2(870, 650);
                }
                else if (!player.trackerinfo.HasWatchedAdvert && DebugFlags.IsPremiumPCVersion == false)
                {
                    watchadvert = new WatchAdvertButton(Localization.GetText(811), player, 200);

                    // The show event is logged only when ADisab() returns false.
                    if (player.stats.ADisab() == false)
                    {
                        AnnalyticsEvents.AdvertFunnel_TrackerShortenShow(player);
                    }

                    watchadvert.Location = new Vector2(900, 650);
                }
            }

            lAdvertButtonLerper = new LerpHandler_Float();
        }

        public void UpdateTrackerScreenUIManager(Player player, float LerpValue, float DeltaTime, ref TDAdvertPlayer advertplayer, out bool WentToMonsterSelect)
        {
            WentToMonsterSelect = false;

            if (TrackOrPlayNow != null && TrackOrPlayNow.Count > 0)
            {
                for (int i = 0; i < TrackOrPlayNow.Count; i++)
                {
                    if (TrackOrPlayNow[i].UpdateTextButton(player, new Vector2(LerpValue * 1024, 0), DeltaTime))
                    {

                        // Without a ready hunt, a press just asks the owner to open the monster
                        // selector.
                        if (player.trackerinfo.IsReadyForBattle == false)
                        {
                            WentToMonsterSelect = true;
                        }
                        else
                        {
                            // For a ready hunt: resets the gameplay flags, picks the den size from
                            // the button index (0 gives Small), fades into GamePlaySetUp, marks
                            // the run as a tracker run and spends one try.
                            player.livestats.ResetGamePlayFlags();

                            if (i == 0)
                            {
                                player.trackerinfo.trackingthisden = DenSize.Small;
                            }
                            else
                            {
                                player.trackerinfo.trackingthisden = DenSize.Large;
                            }



                            Game1.screenfade.BeginFade(true);
                            Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                            PlayerLiveStats.IsDoingTracker = true;

                            player.trackerinfo.UseUpTurn(player);
                        }
                    }
                }
            }
            else
            {
                if (watchadvert != null)
                {
                    // Presses count only while lAdvertButtonLerper is at 0, so the button cannot
                    // fire again while it slides away.
                    if (lAdvertButtonLerper.Value == 0 && watchadvert.UpdateWatchAdvertButton(new Vector2(LerpValue * 1024, 0),player, DeltaTime))
                    {
                        // When ADisab() is true the reward is granted at once and the button
                        // slides one screen width to the right as the lerper goes from 0 to 1.
                        // Otherwise the click is logged and a TDAdvertPlayer is created for the
                        // caller to run.
                        if (player.stats.ADisab())
                        {
                            player.trackerinfo.WatchAdvert(player);
                            lAdvertButtonLerper.SetLerp(false, 0.0f, 1.0f, 3.0f, true);
                        }
                        else
                        {
                            AnnalyticsEvents.AdvertFunnel_TrackerShortenClick(player);

                            advertplayer = new TDAdvertPlayer(false, player, false);
                        }
                    }
                }
            }

            if (GoesLeft != null)
            {
                GoesLeft.UpdateSimpleTextBox(DeltaTime, player);
            }
            // Advanced every frame, including frames where no advert button exists.
            lAdvertButtonLerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawTrackerScreenUIManager(float LerpValue)
        {
            if (TrackOrPlayNow != null && TrackOrPlayNow.Count > 0)
            {
                for (int i = 0; i < TrackOrPlayNow.Count; i++)
                {
                    TrackOrPlayNow[i].DrawTextButton(new Vector2(LerpValue * 1024, 0), 1.0f);
                }
            }
            else
            {
                if (watchadvert != null)
                {
                    // The advert lerper adds to the shared slide. For example, LerpValue 0 with
                    // the advert lerper at 1 draws the button 1024 pixels to the right.
                    watchadvert.DrawWatchAdvertButton(new Vector2(LerpValue * 1024 + (lAdvertButtonLerper.Value * 1024), 0), AssetContainer.pointspritebatch03);
                }
            }



            if (GoesLeft != null)
            {
                GoesLeft.DrawSimpleTextBox(new Vector2((LerpValue * 1024), 0), 15);
            }
        }
    }
}
