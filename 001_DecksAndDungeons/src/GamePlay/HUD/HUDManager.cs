/*
 * Owns and sequences the in-game HUD. The constructor builds each widget, and UpdatHUDManager
 * advances them once per frame. It reports shuffle, card-holding and map requests back through out
 * parameters. DrawHUDManager renders the widgets in a fixed order, while RevertTheLerps and
 * UpdateDuringExit pass through to the same widgets so they slide in or out together. Several
 * widgets and timers are internal static, so other code reaches them directly and each new
 * HUDManager replaces them. MapButton is a small slide-in button that reports a tap or its
 * input-map action.
 */
using DecksAndDungeons.GamePlay.HUD.CardHUD;
using DecksAndDungeons.GamePlay.HUD.EnemyMicroHUD;
using DecksAndDungeons.GamePlay.HUD.Fatigue;
using DecksAndDungeons.GamePlay.HUD.Shuffle;
using DecksAndDungeons.GamePlay.HUD.SwitchMonster;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Deck;
using DecksAndDungeons.GamePlay.HUD.ChallengeUI;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Information.InfoGuy;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GenericUI.TopBarUI;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Challenges;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using DecksAndDungeons.GamePlay.CaptureEvent;

namespace DecksAndDungeons.GamePlay.HUD
{
    class HUDManager
    {
        DungeonsToComplete dungeonstocomplete;
        internal static CardHUDManager cardHUD;
        internal static FatigueManager fatiguemanager;
        ShuffleButton shufflebutton;

        HeroLevel herolevel;
        public ShuffleEvent shuffleevent;
        /// <summary>
        /// A ShuffleEvent built in snow mode. It is updated and drawn alongside the normal shuffle
        /// banner.
        /// </summary>
        internal static ShuffleEvent SnowChill;
        /// <summary>
        /// A shared 0..1 wave that UpdatHUDManager bounces between its ends.
        /// </summary>
        internal static SinLerper sinLerper = new SinLerper();

        SwitchMonsterManager switchmonstermanager;

        /// <summary>
        /// Seconds left before the shared sine lerp may reverse direction.
        /// </summary>
        float SinDelay;

        ChallengeUIManager challengeUI;
        MapButton Roguemapbutton;
        internal static EnemyMicroHUDManager enemymcrohud;
        internal static CaptureHUD captureHUD;


        public HUDManager(Player player, int MaxFatigue, bool IsFirstRoom)
        {
            // The hero level and map button exist only in normal mode, outside tracker play, with
            // both the rogue and premium flags on. Otherwise they stay null, which the update,
            // exit and draw paths check before use.
            if ((PlayerDir.PlayerLiveStats.GameMode == GameType.Normal) && !PlayerDir.PlayerLiveStats.IsDoingTracker && DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
            {
                herolevel = new HeroLevel(player, true);
                Roguemapbutton = new MapButton();
            }



            enemymcrohud = new EnemyMicroHUDManager();

            sinLerper = new SinLerper();

            SnowChill = new ShuffleEvent(true);

            switchmonstermanager = new SwitchMonsterManager(player, IsFirstRoom);
            shuffleevent = new ShuffleEvent();

            WarningPulse = 0;

            cardHUD = new CardHUDManager();

            shufflebutton = new ShuffleButton(player);


            challengeUI = new ChallengeUIManager(player);

            // MaxFatigue becomes the gauge's maximum energy and the divisor for its fullness.
            fatiguemanager = new FatigueManager(player, MaxFatigue);
            dungeonstocomplete = new DungeonsToComplete(player.livestats.RoomsRemainingInDungeon, player.livestats.TotalRoomsInDeungeon);
        }
        /// <summary>
        /// Returns whatever the capture HUD's update returns. captureHUD is static and is not
        /// created in this constructor, so it must be assigned before this is called.
        /// </summary>
        public bool UpdatCapture(Player player, float DeltaTime)
        {
            if (captureHUD.UpdateCaptureHUD(player, DeltaTime))
            {
                return true;
            }
            return false;
        }
        public void RevertTheLerps()
        {
            cardHUD.RevertTheLerps();
            fatiguemanager.RevertTheLerps();
            shufflebutton.RevertTheLerps();
            dungeonstocomplete.RevertTheLerps();
            challengeUI.RevertTheLerps();
        }
        /// <summary>
        /// Exit frames still advance both shuffle banners so a message already showing can finish
        /// while the other widgets slide out.
        /// </summary>
        public void UpdateDuringExit(Player player, float DeltaTime)
        {
            challengeUI.UpdateChallengeUIManagerDuringExit(DeltaTime);

            cardHUD.UpdateDuringExit(DeltaTime);
            fatiguemanager.UpdateDuringExit(DeltaTime);
            shufflebutton.UpdateDuringExit(DeltaTime);
            SnowChill.UpdateShuffleEvent(DeltaTime, player);
            shuffleevent.UpdateShuffleEvent(DeltaTime, player);
            dungeonstocomplete.UpdateDuringExit(DeltaTime);

            if (Roguemapbutton != null)
            {
                Roguemapbutton.UpdateDuringExit(DeltaTime);
            }
            if (herolevel != null)
            {
                herolevel.UpdateDuringExit(DeltaTime);
            }
            enemymcrohud.UpdateEnemyMicroHUDManagerDuringExit(DeltaTime, player);
        }
        /// <summary>
        /// A shared sawtooth that climbs by elapsed seconds and wraps to 0 after passing 1, so it
        /// repeats about once a second.
        /// </summary>
        internal static float WarningPulse;

        public void UpdatHUDManager(Player player, float DeltaTime, out bool isHoldingACard, bool IsGameOver, DeckManager deckmanager, out bool PlayAdvertForCardShuffle, bool CanPressmonsterSwap, out bool OpenRogueMap, bool IsPlayerTurn, HeroManager heromanager)
        {
            OpenRogueMap = false;
            SinDelay -= DeltaTime;
            sinLerper.UpdateSinLerper(DeltaTime);
            // Ping-pong behaviour: once the delay runs out and the wave sits at 0, a lerp toward 1
            // starts; once it reaches 1, a lerp back toward 0 starts. Each start rearms a 1.5 s
            // delay, and while the wave is between its ends nothing is retargeted.
            if (SinDelay <= 0)
            {
                if (sinLerper.CurrentValue <= 0)
                {
                    sinLerper.SetLerp(SinCurveType.HighStartEnd, 0.3f, 0, 1, true);
                    SinDelay = 1.5f;
                }
                else if (sinLerper.CurrentValue >= 1)
                {
                    SinDelay = 1.5f;
                    sinLerper.SetLerp(SinCurveType.HighStartEnd, 0.3f, 1, 0, true);
                }
            }

            if (Roguemapbutton != null)
            {
                if (Roguemapbutton.UpdateMapButton(player, DeltaTime))
                {
                    OpenRogueMap = true;
                }
            }
            if (herolevel != null)
            {

                // XP is refreshed into live stats before the hero level reads it.
                PlayerDir.PlayerLiveStats.UpdateRealTimeXPInGame(player);
                herolevel.UpdateHeroLevel(player, DeltaTime, true);
            }

            enemymcrohud.UpdateEnemyMicroHUDManager(DeltaTime, player, IsPlayerTurn);

            switchmonstermanager.UpdateSwitchMonsterManager(player, DeltaTime, CanPressmonsterSwap);
            // Count acts as the "nothing happened" result. Any other value opens the
            // challenge-modifier popup unless a popup is already showing.
            if (challengeUI.UpdateChallengeUIManager(player, DeltaTime) != Summer_ChallengeType.Count)
            {
                if (!GamePlayManager.informationmanager.PopUpIsActive)
                {
                    GamePlayManager.informationmanager.ActivateInformationForInfo(InfoManInfoType.ChallengModifier, player);
                }
            }

            SnowChill.UpdateShuffleEvent(DeltaTime, player);
            shuffleevent.UpdateShuffleEvent(DeltaTime, player);
            PlayAdvertForCardShuffle = false;
            WarningPulse += DeltaTime;
            if (WarningPulse > 1)
            {
                WarningPulse = 0;
            }
            cardHUD.UpdateCardHUDManager(DeltaTime, player, out isHoldingACard, IsGameOver, heromanager);
            fatiguemanager.UpdateFatigueManager(player, DeltaTime, IsGameOver);
            dungeonstocomplete.UpdateDungeonsToComplete(DeltaTime, IsGameOver);

            #region shuffle button

            // Fires on a button press or a pending auto-shuffle. A manual press made before
            // tutorial 8 is complete shows the shuffle explanation instead of shuffling.
            if (shufflebutton.UpdateShuffleButton(DeltaTime, player) || ShuffleButton.WillAuto)
            {
                if (!PStats.TutorialsComplete[8] && !ShuffleButton.WillAuto)
                {
                    GamePlayManager.informationmanager.ActivateInformationForInfo(InfoManInfoType.ShuffleButton, player);
                }
                else
                {
                    // While a popup is open nothing happens and WillAuto stays set, so a pending
                    // auto-shuffle retries every frame until the popup closes.
                    if (!GamePlayManager.informationmanager.PopUpIsActive)
                    {
                        ShuffleButton.WillAuto = false;

                        // When ADisab() is true the deck shuffles at once, and SkipAudioPlay
                        // suppresses exactly one shuffle sound before it is cleared. Otherwise the
                        // caller is asked to play an advert through PlayAdvertForCardShuffle.
                        if (player.stats.ADisab())
                        {
                            if (InfoManManager.SkipAudioPlay)
                            {
                                InfoManManager.SkipAudioPlay = false;
                            }
                            else
                            {
                                SoundEffectsManager.PlaySpecificSound(SoundEffectType.CardShuffle, 0, 1, 0);
                            }

                            cardHUD.DoShuffleWholeDeck(deckmanager, player, false);

                            shuffleevent.DoShuffle();
                        }
                        else
                        {
                            PlayAdvertForCardShuffle = true;
                        }
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// Widgets are drawn in this fixed order. The capture HUD is null-checked because it may
        /// never have been assigned.
        /// </summary>
        public void DrawHUDManager()
        {
            cardHUD.DrawCardHUDManager();

            if (Roguemapbutton != null)
            {
                Roguemapbutton.DrawMapButton();
            }
            if (herolevel != null)
            {
                herolevel.DrawHeroLevel(AssetContainer.pointspritebatch03);
            }
            fatiguemanager.DrawFatigueManager();
            dungeonstocomplete.DrawDungeonsToComplete();
            challengeUI.DrawChallengeUIManager();

            shufflebutton.DrawShuffleButton(Vector2.Zero);

            shuffleevent.DrawShuffleEvent();
            SnowChill.DrawShuffleEvent();
            switchmonstermanager.DrawSwitchMonsterManager();

            enemymcrohud.DrawEnemyMicroHUDManager();

            if (captureHUD != null) { captureHUD.DrawCaptureHUD(); }
        }
    }
    class MapButton
    {
        TextButton mapbutton;
        LerpHandler_Float lerper;
        GameObject MapBTN;
        bool MouseOver;
        public MapButton()
        {
            mapbutton = new TextButton("Map", 150);
            lerper = new LerpHandler_Float();
            // Starts hidden at -1. Drawing offsets Y by Value times 300, so -1 places the button
            // 300 units above its resting y of 30.
            lerper.SetLerp(true, -1, 0, 3, true);
            MapBTN = new GameObject();
            MapBTN.DrawRect = new Rectangle(418, 103, 28, 28);
            MapBTN.SetDrawOriginToCentre();
            MapBTN.scale = RenderMath.GetPixelSizeBestMatch(1);
            MapBTN.vLocation = new Vector2(300, 30);
        }
        public void UpdateDuringExit(float DeltaTime)
        {
            if (lerper.TargetValue != -1)
            {
                lerper.SetLerp(false, 0, -1, 3);
            }
            lerper.UpdateLerpHandler(DeltaTime);
        }
        /// <summary>
        /// Every update retargets the slide to 0 if needed, so the button returns after an exit
        /// slide. With BlockMapTap set it still slides but never reports a tap.
        /// </summary>
        public bool UpdateMapButton(Player player, float DeltaTime)
        {
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, -1, 0, 3);
            }
                lerper.UpdateLerpHandler(DeltaTime);

            if (FeatureFlags.BlockMapTap)
            {
                return false;
            }

            // Hover uses only the mouse. The tap test uses the first released tap or input-map
            // entry 35, and both tests scale the height by the screen ratio.
            MouseOver = MathStuff.CheckPointCollision(true, MapBTN.vLocation, MapBTN.scale, MapBTN.DrawRect.Width, MapBTN.DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition);

            return MathStuff.CheckPointCollision(true, MapBTN.vLocation, MapBTN.scale, MapBTN.DrawRect.Width, MapBTN.DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]) || player.inputmap.PressedThisFrame[35];
        }
        public void DrawMapButton()
        {
            // Draws the base sprite, then, when hovered, a second copy through the blend batch as
            // the highlight.
            MapBTN.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, new Vector2(0, lerper.Value * 300));
            if (MouseOver)
            {
                MapBTN.Draw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, new Vector2(0, lerper.Value * 300));
            }
        }

    }
}
