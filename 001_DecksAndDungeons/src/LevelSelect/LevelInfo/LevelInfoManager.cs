/*
 * Builds and runs the info panel for the selected level. The constructor reads the player's
 * reputation and unlock progress for the dungeon to fill two text lines. It also decides which
 * optional buttons exist, sets the locked state, and starts the panel sliding up from below. Each
 * frame, UpdateLevelInfoManager refreshes the daily vault countdown, moves the panel along its
 * lerp, and handles the floor arrows and the Play and AutoPlay buttons. A Play press becomes
 * either a next-game-state request or an out flag and return value for the caller.
 * DrawLevelInfoManager renders everything at the same sliding offset. The constructor writes the
 * static GameFlags.SelectedDungeon and PlayerLiveStats.RogueStartFloor, and the arrows keep
 * RogueStartFloor updated.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Microsoft.Xna.Framework;
using GalvoVio;
using Input = GalvoVio.Input;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Items;
using DecksAndDungeons.Effects;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.PlayerDir;
using GalvoVio.Localization;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.LevelSelect.LevelInfo
{
    class LevelInfoManager
    {
        /// <summary>
        /// Nine-slice backdrop. It is tinted dark grey at 0.6 alpha while the level is locked, and
        /// restored to white at full alpha when unlocked.
        /// </summary>
        GameObjectNineSlice Frame;
        /// <summary>
        /// Size handed to the nine-slice draw; its height grows with the ultra-wide multiplier.
        /// </summary>
        Vector2 VSCALE;
        /// <summary>
        /// Resting position of the panel. Update and draw add lerper.Value * 700 on Y, so a value
        /// of 1 puts the panel 700 units below rest and 0 puts it at rest.
        /// </summary>
        Vector2 Location;
        LerpHandler_Float lerper;

        ScreenHeading screenheading;
        ScreenHeading LevelNumber;
        TextButton Play;
        TextButton AutoPlay;

        /// <summary>
        /// Floor picker; it exists only when HasArrows ends up true after the constructor.
        /// </summary>
        ArrowPair arrowpair;

        /// <summary>
        /// Never drawn itself. Its fAlpha, halved, is the opacity of both text lines in
        /// DrawLevelInfoManager.
        /// </summary>
        GameObject TextDec;
        /// <summary>
        /// Text shown on Play while locked; a single space when unlocked.
        /// </summary>
        String WriteThis;

        DungeonName dungeonname;
        /// <summary>
        /// Upper text line under the heading; RepValue is the lower one.
        /// </summary>
        string RepProgress;
        string RepValue;
        /// <summary>
        /// While true, a Play press does not start anything and UpdateLevelInfoManager returns true
        /// instead.
        /// </summary>
        public bool Locked;

        Vector2 SelectedIconLocation;

        /// <summary>
        /// Taken from GetBossBlocking; when set, a Play press only raises
        /// TriedToStartBossLockedLevel.
        /// </summary>
        bool HasBossBattle;


        public bool IsPVP;
        public bool IsDaily;

        FriendBattleButton friendbattlebutton;
        ProgressStatsButton progressbutton;

        /// <summary>
        /// Setting GameFlags.SelectedDungeon here is a side effect the rest of the class, and other
        /// screens, read back. The order of steps matters: text and buttons are chosen first, Frame
        /// and Play are created next, and CheckLevel then tints and locks them.
        /// </summary>
        public LevelInfoManager(DungeonName _dungeonname, Player player, Vector2 _SelectedIconLocation, bool _IsPVP, bool _IsDaily)
        {
            IsDaily = _IsDaily;

            IsPVP = _IsPVP;
            SelectedIconLocation = _SelectedIconLocation;

            GameFlags.SelectedDungeon = _dungeonname;

            // One-based level for display. A stored level of 29 gives RepLevel 30, which takes the
            // maxed-out branch below.
            int RepLevel = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon) + 1;

            RepProgress = String.Format(Localization.GetText(26), RepLevel);

            // Maxed reputation: the lower line gets a fixed text, the progress button always
            // exists, and the friend battle button exists unless this is the premium PC build.
            if (RepLevel >= 30)
            {
                RepValue = Localization.GetText(511);
                if(DebugFlags.IsPremiumPCVersion == false)
                {
                    friendbattlebutton = new FriendBattleButton(player);
                }
                progressbutton = new ProgressStatsButton();
            }
            else
            {
                if (IsPVP)
                {
                    int TotalPointsToNextMedal;
                    int MinRankNeededForNextMedal;
                    // PVP shows the player's current medal; the two out values are not used here.
                    PVPMainMenu.ProgressPanel.MedalType type = player.pvpstuff.GetMyMedal(out TotalPointsToNextMedal, out MinRankNeededForNextMedal, false);
                    RepValue = String.Format(Localization.GetText(642), PVPMainMenu.ProgressPanel.PVPMedal.GetMedalTypeToStrin(type));
                    if(DebugFlags.IsPremiumPCVersionSteamDEMO == true)
                    {
                        RepValue = "Locked in demo";
                    }

                }
                else if (IsDaily)
                {
                    RepValue = Localization.GetText(24);
                }
                else
                {
                    // Normal dungeon: current reputation progress and the amount needed for the
                    // next level are fed into format text 27.
                    int RepProgressValue = player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].GetUnvallidatedValue();
                    int RepRequired = player.livestats.GetRepRequiredForNextevel(player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon), GameFlags.SelectedDungeon);
                    RepValue = String.Format(Localization.GetText(27), RepProgressValue, RepRequired);


                    // While a boss blocks progress, the bar is shown as full using the requirement
                    // of the previous level. If that requirement is 500, the line reads text 235
                    // followed by "500/500".
                    if (player.stats.GetBossBlocking(GameFlags.SelectedDungeon))
                    {
                        RepRequired = player.livestats.GetRepRequiredForNextevel(player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon) - 1, GameFlags.SelectedDungeon);
                        RepProgressValue = RepRequired;
                        RepValue = Localization.GetText(235) + " " + RepProgressValue.ToString() + "/" + RepProgressValue.ToString();
                    }

                    // check if this dungeon is unlocked, if so add the battle frined button
                    if (player.stats.dungeonProgress.GetIsThisUnlocked(GameFlags.SelectedDungeon, player) == true)
                    {
                        // In Arid Tower the friend battle button stays hidden until displayed
                        // reputation level 5, and the premium PC build never gets one.
                        if ((RepLevel < 5 && GameFlags.SelectedDungeon == DungeonName._04_AridTower) || DebugFlags.IsPremiumPCVersion == true)
                        {
                            friendbattlebutton = null;
                        }else
                        {
                            friendbattlebutton = new FriendBattleButton(player);
                        }
                        progressbutton = new ProgressStatsButton();
                    }
                    else
                    {
                        friendbattlebutton = null;
                        progressbutton = null;
                    }

                    // The premium PC build replaces both lines with defeated and captured
                    // percentages from GetPercentageComplete.
                    if(DebugFlags.IsPremiumPCVersion == true)
                    {
                        int TotalCaptureProgress;
                        RepProgress = "Monster species defeated: " + player.stats.dungeonProgress.GetPercentageComplete(GameFlags.SelectedDungeon, player, false, out TotalCaptureProgress).ToString() + "%";
                        RepValue = "Monster species captured: " + TotalCaptureProgress.ToString() + "%";
                    }

                }
            }

            dungeonname = _dungeonname;

            // work out if we can see the name
            if (player.stats.dungeonProgress.GetIsThisUnlocked(dungeonname, player) == false && _IsPVP == false && IsDaily == false)
            {
                screenheading = new ScreenHeading("???", 330f, false);
            }
            else
            {
                if(IsPVP == true)
                {
                    screenheading = new ScreenHeading(Localization.GetText(643), 330f, false);
                    RepProgress = Localization.GetText(645);
                    if (DebugFlags.IsPremiumPCVersionSteamDEMO == true)
                    {
                        RepProgress = "PVP, Build your own dungeons & Battle other players";
                    }
                }else if(IsDaily == true)
                {
                    screenheading = new ScreenHeading(Localization.GetText(644), 330f, false);
                    if (player.stats.HasUnlockedDaily() == true)
                    {
                        RepProgress = Localization.GetText(646);
                    }
                    else
                    {
                        RepProgress = Localization.GetText(647);
                    }
                }
                else
                {
                    screenheading = new ScreenHeading(DungeonData.GetDungeonName(dungeonname), 330f, false);
                    // Only a named normal dungeon can get floor arrows. This only marks it as a
                    // candidate; the arrow block below narrows it further.
                    HasArrows = true;
                }
                
            }
            lerper = new LerpHandler_Float();
            // The lerp heads toward 0, so the panel slides up into place; LerpOff later checks
            // this target to decide whether to slide back.
            lerper.SetLerp(true, 1f, 0f, 2.5f, true);

            VSCALE = new Vector2(700f, 128f * Galvovio.UltraWideSreenUpwardsMultiplier);
            Location = new Vector2(512f, 768f - (68f * Galvovio.UltraWideSreenUpwardsMultiplier));

            // Source rectangle of the frame on the sprite sheet; PVP uses a different one.
            Microsoft.Xna.Framework.Rectangle DrawRect = new Microsoft.Xna.Framework.Rectangle(167, 650, 21, 21);
            if (IsPVP == true)
            {
                DrawRect = new Microsoft.Xna.Framework.Rectangle(101, 650, 21, 21);
            }

            // Nine-slice source with the 21x21 rectangle above and a 7-pixel slice border, drawn
            // at double scale.
            Frame = new GameObjectNineSlice(DrawRect, 7, -1);
            Frame.scale = 2f;
            
            Play = new TextButton(Localization.GetText(25), 150f);
            Play.vLocation = new Vector2(260f, 30f);
            Play.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);

            // Highest rogue floor reached in this dungeon; 0 means no arrows are offered.
            int MaxReachedFloorForRogueLevel = player.stats.dungeonProgress.GetHighestFloorReachedRogue(GameFlags.SelectedDungeon);

            if (HasArrows == true)
            {
                HasArrows = false;
                // Arrows appear only on the premium PC build once a floor above 0 was reached.
                // With a highest floor of 3, the arrows range over 0..3, start at 3, read
                // "Floor:4", and RogueStartFloor becomes 3.
                if (MaxReachedFloorForRogueLevel > 0 && DebugFlags.IsPremiumPCVersion == true)
                {
                    HasArrows = true;
                    LevelNumber = new ScreenHeading("1", 100f, false);
                    arrowpair = new ArrowPair(0, MaxReachedFloorForRogueLevel, 100f);
                    arrowpair.CurrentValue = MaxReachedFloorForRogueLevel;
                    arrowpair.LockRight(true);
                    arrowpair.Location = new Vector2(100f, 30f);
                    LevelNumber.SetText("Floor:" + (arrowpair.CurrentValue + 1).ToString());
                    PlayerLiveStats.RogueStartFloor = MaxReachedFloorForRogueLevel;
                }
            }
            else
            {
                // PVP, daily and hidden-name panels always start the rogue run at floor 0.
                PlayerLiveStats.RogueStartFloor = 0;
            }


            WriteThis = " ";
            TextDec = new GameObject();
            TextDec.SetAllColours(ColourData.Gold);


            // Must run after Frame, Play and TextDec exist, because it tints and disables them. It
            // also resets Locked from the unlock state.
            CheckLevel(player, IsPVP);

            AutoPlay = new TextButton(Localization.GetText(926), 150f);
            AutoPlay.vLocation = Play.vLocation;
            // AutoPlay sits 50 units above Play, scaled by the ultra-wide multiplier.
            AutoPlay.vLocation.Y -= 50f * Galvovio.UltraWideSreenUpwardsMultiplier;
            if (player.stats.HasAutoPlay() == false)
            {
                // Without an auto-play ticket the button stays visible but is dimmed to 0.4 alpha.
                AutoPlay.SetLockedAlpha(0.4f);
            }
            // Auto-play is removed entirely until the first room's lesson is done. A missing
            // auto-play ticket only dims the button; it does not remove it.
            if (PStats.TutorialsComplete[(int)TutorialType.AutoPlay] == false)
            {
                AutoPlay = null;
            }

            if(DebugFlags.IsPremiumPCVersion == true)
            {
                AutoPlay = null;
            }


            // If the screen is still fading, the slide-in waits 0.3 seconds.
            if (Game1.screenfade.fAlpha != 0f)
            {
                lerper.SetDelay(0.3f);
            }

            HasBossBattle = player.stats.GetBossBlocking(_dungeonname);

            // The Apple demo locks any dungeon past displayed level 4. This comes after CheckLevel
            // so that CheckLevel cannot clear it.
            if(DebugFlags.IsAppleDemoVersion == true && RepLevel > 4)
            {
                Locked = true;
            }
        }
        /// <summary>
        /// Slides the panel back down toward 1. The target check keeps repeated calls from
        /// restarting the slide each frame.
        /// </summary>
        public void LerpOff()
        {
            if(lerper.TargetValue != 1f)
            {
                lerper.SetLerp(false, 0f, 1f, 3f, true);
            }
            
        }



        /// <summary>
        /// Set by the constructor; only true when the floor arrows and LevelNumber were created.
        /// </summary>
        bool HasArrows = false;
        /// <summary>
        /// Returns true only when Play is pressed while Locked, or when AutoPlay is pressed;
        /// TriedToUseAutoplayTicket is true only in the unlocked AutoPlay case. A Play press that
        /// starts a game state, or one blocked by a boss, returns false; the boss case sets
        /// TriedToStartBossLockedLevel instead.
        /// </summary>
        public bool UpdateLevelInfoManager
            (
            float DeltaTime,
            Player player,
            out bool TriedToUseAutoplayTicket,
            Vector2 BottonLocation,
            float ButonScale,
            out bool TriedToStartBossLockedLevel
            )
        {
            // the count down / live lock update ---------------------


            if (IsDaily == true)
            {
                // The daily vault countdown is checked every frame once the daily is unlocked, so
                // the panel can lock or unlock while it is on screen.
                if (player.stats.HasUnlockedDaily() == true)
                {
                    bool IsReady;
                    string temp = player.stats.Vault.GetTimeUntilNextCheckIn(Game1.timemanager, out IsReady);

                    if (IsReady == true)
                    {
                        // Unlocking needs server time; with local time the ready state only
                        // changes the message and leaves Locked as it was.
                        if (Game1.timemanager.IsCurrentlyUsingServerTime == true)
                        {
                            RepValue = Localization.GetText(192);
                            if(Locked == true)
                            {
                                Locked = false;
                                Frame.SetAlpha(1f);
                                Frame.SetAllColours(new Vector3(1f, 1f, 1f));
                                
                            }
                        }
                        else
                        {
                            RepValue = Localization.GetText(1065);
                        }
                    }
                    else
                    {
                        // Locks only on the transition, so the frame tint and Play text are not
                        // reset every frame; the countdown text is still refreshed every frame.
                        if (Locked == false)
                        {
                            Frame.SetAlpha(0.6f);
                            Frame.SetAllColours(new Vector3(0.3f, 0.3f, 0.3f));
                            Locked = true;
                            WriteThis = Localization.GetText(24);
                            Play.Disable(true);
                            Play.SetText(WriteThis);
                        }
                        

                        RepValue = temp;
                       
                    }

                }
            }

            TriedToUseAutoplayTicket = false;
            TriedToStartBossLockedLevel = false;

            lerper.UpdateLerpHandler(DeltaTime);

            // Shadows the field with the slid position. A lerp value of 0.5 gives a position 350
            // units below rest.
            Vector2 Location = new Vector2(0f, lerper.Value * 700f) + this.Location;

            if (HasArrows == true)
            {
                // Only a changed arrow value rewrites the label and the floor the next run starts
                // from.
                if (arrowpair.UpdateArrowPair(Location, player, DeltaTime))
                {
                    LevelNumber.SetText("Floor:" + (arrowpair.CurrentValue + 1).ToString());
                    PlayerLiveStats.RogueStartFloor = arrowpair.CurrentValue;
                }
            }

            if(progressbutton != null)
            {
                progressbutton.UpdateProgressStatsButton(player, DeltaTime);
            }

            if(friendbattlebutton != null)
            {
                friendbattlebutton.UpdateFriendBattleButton(DeltaTime, player);
            }

            // Play flashes only while it can actually start something.
            Play.IsFlashing = !Locked;

            if (Play.UpdateTextButton(player, Location, DeltaTime, 0f))
            {
                // Gameplay flags are reset on every Play press, even when the level is locked.
                player.livestats.ResetGamePlayFlags();
                if (Locked == false)
                {
                    if (IsDaily == true)
                    {
                        // Entering the daily needs a successful vault collection; if TryToCollect
                        // fails, nothing happens this frame.
                        if (player.stats.Vault.TryToCollect(Game1.timemanager, true, false) == true)
                        {
                            PlayerLiveStats.GameMode = GameType.DailyVault;

                            Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                            Game1.screenfade.BeginFade(true);
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0f, 1f, 0f);
                            // SetNextGameState is called twice in this branch, and the last call
                            // is TowerIntroSetUp.
                            Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);

                            // The intro cut scene is queued only the first time; DailyIntroShown
                            // keeps it from repeating.
                            if (player.stats.DailyIntroShown == false && player.stats.HasUnlockedDaily() == true)
                            {
                                player.stats.DailyIntroShown = true;

                                player.livestats.SetCutSceneData(CharacterType.OldAdventurer,
                                    new String[]{
                                        Localization.GetText(648),
                                        Localization.GetText(649),
                                        Localization.GetText(650)
                                }
                                    
                                    );
                            }

                            player.livestats.IsPlayingCustomCutScene = true;

                        }
                    }
                    else if(IsPVP == true)
                    {
                        Game1.SetNextGameState(GAMESTATE.PVPMenuSetUp);
                        Game1.screenfade.BeginFade(true);
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0f, 1f, 0f);

                        PlayerLiveStats.GameMode = GameType.PVP;


                    }
                    else if (HasBossBattle == true)
                    {

                        // No state change or fade here; the caller learns of the attempt through
                        // the out flag.
                        TriedToStartBossLockedLevel = true;
                    }
                    else
                    {
                        // The tower intro runs first when a cut scene is due for this dungeon;
                        // otherwise gameplay setup starts directly.
                        if (player.stats.WillPlayCutScene(GameFlags.SelectedDungeon, player))
                        {
                            Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);
                        }
                        else
                        {
                            Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                        }

                        Game1.screenfade.BeginFade(true);
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ClickOne, 0f, 1f, 0f);
                    }

                }
                else
                {
                    // A locked Play press is reported to the caller through the return value
                    // alone.
                    return true;
                }
            }
            else
            {
                // AutoPlay is checked only on frames when Play was not pressed, and only for
                // normal dungeons.
                if(IsPVP == false && IsDaily == false)
                {
                    if (AutoPlay != null)
                    {
                        if (AutoPlay.UpdateTextButton(player, Location, DeltaTime, 0f))
                        {
                            if (Locked == false)
                            {
                                TriedToUseAutoplayTicket = true;
                                return true;
                            }
                            else
                            {
                                // Locked levels still return true, but leave
                                // TriedToUseAutoplayTicket false.
                                return true;
                            }
                        }
                    }
                }
                

            }

            return false;
            
        }

        /// <summary>
        /// Sets the unlocked or locked look and the Play text. PVP and daily count as unlocked
        /// here, and a daily that is not yet unlocked is then locked again at the end.
        /// </summary>
        void CheckLevel(Player player, bool IsPVP)
        {
            if (player.stats.dungeonProgress.GetIsThisUnlocked(dungeonname, player) || IsPVP || IsDaily)
            {
                WriteThis = " ";

                Play.Disable(false);
                if (DebugFlags.IsPremiumPCVersion == true)
                {
                    // The premium PC build labels Play "Enter" instead of the localised text.
                    Play.SetText("Enter");
                }
                else
                {
                    Play.SetText(Localization.GetText(25));
                }    

                TextDec.SetAllColours(ColourData.Gold);
                Locked = false;

                Frame.SetAllColours(new Vector3(1f, 1f, 1f));
                Frame.SetAlpha(1f);
            }
            else
            {
                Frame.SetAlpha(0.6f);
                Frame.SetAllColours(new Vector3(0.3f, 0.3f, 0.3f));
                Locked = true;

                WriteThis = Localization.GetText(24);
                Play.Disable(true);
                Play.SetText(WriteThis);

                

                if (HasArrows == true)
                {
                    Play.Disable(true);
                    Play.SetText(WriteThis);
                }
                else
                {
                    Play.Disable(true);
                    Play.SetText(WriteThis);
                }

                // Black colour for the text decoration while locked; only its alpha affects the
                // drawn text.
                TextDec.SetAllColours(Vector3.Zero);

                
            }

            // Runs after the unlock branch, so a not-yet-unlocked daily ends up locked even though
            // IsDaily passed the first check.
            if (IsDaily == true)
            {
                if (player.stats.HasUnlockedDaily() == false)
                {
                    WriteThis = Localization.GetText(24);
                    Play.Disable(true);
                    Play.SetText(WriteThis);
                    Locked = true;
                }
            }

        }

        /// <summary>
        /// Draw order puts the frame first, so the heading, buttons and text render on top of it.
        /// The friend and progress buttons are drawn without this panel's offset.
        /// </summary>
        public void DrawLevelInfoManager()
        {
            Vector2 Location = new Vector2(0f, lerper.Value * 700f) + this.Location;

            Frame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Location, VSCALE);

            screenheading.DrawScreenHeading(Location + new Vector2(-150f, (-30f * Galvovio.UltraWideSreenUpwardsMultiplier)), 1f);

            if(friendbattlebutton != null)
            {
                friendbattlebutton.DrawFriendBattleButton();
            }

            if (progressbutton != null)
            {
                progressbutton.DrawProgressStatsButton();
            }

            if (HasArrows == true)
            {
                LevelNumber.DrawScreenHeading(Location + arrowpair.Location, 1f);
                arrowpair.DrawArrowPair(Location);
            }

            Play.DrawTextButton(Location, 1f);

            if (IsPVP == false && IsDaily == false)
            {
                if (AutoPlay != null)
                {
                    AutoPlay.DrawTextButton(Location, 1f);
                }
            }
            

            // Upper-line lift grows with the screen ratio: a ratio of 1 gives 0, so the line sits
            // at panel height, and a ratio of 1.2 gives 3 units up.
            float FontScale = Galvovio.ScreenRatioUpwardsMultiplier.Y * 15f;

            FontScale -= 15f;

            float RepFontScale = 3f;

            if (DebugFlags.IsPremiumPCVersion == true)
            {
                // The premium PC build picks a pixel-size text scale instead of the fixed 3.
                RepFontScale = RenderMath.GetPixelSizeBestMatch(2f);
            }
            
            TextFunctions.DrawTextWithDropShadow(RepProgress, RepFontScale, Location + new Vector2(-300f, -FontScale * Galvovio.UltraWideSreenUpwardsMultiplier), Color.White, TextDec.fAlpha * 0.5f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false);
            TextFunctions.DrawTextWithDropShadow(RepValue, RepFontScale, Location + new Vector2(-300f, 30f * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier), Color.White, TextDec.fAlpha * 0.5f, AssetContainer.springFont, AssetContainer.pointspritebatch03, false);



        }
    }

    /// <summary>
    /// Small sprite button that opens the monster progress screen. It slides in from 900 units
    /// below, highlights on hover, and accepts a tap, click or mapped input only once it is in
    /// place.
    /// </summary>
    class ProgressStatsButton : GameObject
    {
        LerpHandler_Float lerper;
        bool MouseOver;
        Rectangle MouseOverect;
        Rectangle NormalRect;
        public ProgressStatsButton()
        {
            lerper = new LerpHandler_Float();
            // Starts at 1, which is 900 units down in the draw, and moves toward 0.
            lerper.SetLerp(true, 1f, 0f, 3f, false);

            vLocation = new Vector2(84f, 650f);


            // DrawRect is swapped for MouseOverect by the draw while hovered, then restored from
            // NormalRect.
            DrawRect = new Rectangle(525, 293, 19, 19);
            NormalRect = new Rectangle(525, 293, 19, 19);
            MouseOverect = new Rectangle(505, 293, 19, 19);

            SetDrawOriginToCentre();

            // increase the scale if premium
            scale = 2f;
            // The premium PC build uses a pixel-size scale and moves the button 50 units right.
            if (DebugFlags.IsPremiumPCVersion == true)
            {
                scale = RenderMath.GetPixelSizeBestMatch(1f);
                vLocation.X += 50f;
            }
        }



        public void UpdateProgressStatsButton(Player player, float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
                // Two updates per call advance the slide at twice the rate set in the constructor.
                lerper.UpdateLerpHandler(DeltaTime);

                // Presses count only after the slide has finished and the screen fade is fully
                // clear with no fade pending.
                if (lerper.Value == 0f && Game1.screenfade.fAlpha == 0f && Game1.screenfade.fTargetAlpha == 0f)
                {
                    // Hit box height scales with the screen ratio; a released tap inside it, or
                    // mapped input index 14, forces the switch to the monster progress setup.
                    if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]) || player.inputmap.PressedThisFrame[14])
                    {
                        Game1.SetNextGameState(GAMESTATE.MonsterProgressSetUp);
                        Game1.ForceSwitchToNextGameState = true;
                        player.livestats.REPBoost = 0;
                        player.livestats.CameFromLevelSelect = true;

                    }
                }

                // With a limit of 0, only points with non-negative Y count as hover.
                float yLimit = 0;
                // Touch hover wins; the mouse is checked only when the first touch point is
                // outside the button.
                if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTouchLocations[0]))
                {
                    if (player.player.touchinput.MultiTouchTouchLocations[0].Y >= yLimit && (GameFlags.IsUsingController == false || GameFlags.IsUsingMouse == true))
                    {
                        MouseOver = true;
                        return;
                    }
                }
                else if (MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, Input.MouseStatus.MousePosition) && Input.MouseStatus.MousePosition.Y >= yLimit)
                {
                    if (GameFlags.IsUsingController == false || GameFlags.IsUsingMouse == true)
                    {
                        MouseOver = true;
                    }
                }
        }

        /// <summary>
        /// Hover lasts one frame: the highlighted rectangle is used for this draw, then DrawRect
        /// and MouseOver are reset, so the update must detect hover again before the next draw.
        /// </summary>
        public void DrawProgressStatsButton()
        {
            if (MouseOver == true)
            {
                DrawRect = MouseOverect;
            }
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, new Vector2(0f, lerper.Value * 900f));
            if (MouseOver == true)
            {
                DrawRect = NormalRect;
                MouseOver = false;
            }
        }


    }
}
