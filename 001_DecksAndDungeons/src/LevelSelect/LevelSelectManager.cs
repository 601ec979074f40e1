/*
 * Runs the dungeon map screen: it builds the map, a threat display and a one-off intro popup, and
 * then each frame passes input to one layer only. The order is an open information panel first,
 * then a modal text box, then the threat select screen, then the map with its level info panel and
 * the close button. The level info panel's result picks which popup appears: a boss prompt, an
 * autoplay offer, or a locked-level message. The popup's buttons and TryAndStartNormalLevel start
 * the level, autoplay or boss fight by setting the next game state and starting a screen fade. The
 * draw method layers the same pieces, with the threat display and information panel on top.
 */
using System;
using DecksAndDungeons;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.LevelSelect.Boss;
using DecksAndDungeons.TitleScreen;
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.LevelSelect
{
    class LevelSelectManager
    {
        /// <summary>
        /// Heading drawn at a fixed position; built once in the constructor.
        /// </summary>
        ScreenHeading screenheading;
        CloseButton close;
        /// <summary>
        /// Set on the first close-button press so that later presses cannot queue the overworld
        /// transition again.
        /// </summary>
        bool Exiting = false;
        DoBossBattleManager dobossbattle;
        BGImage bgimage;
        MapManager mapmanager;
        /// <summary>
        /// The modal popup. While it is non-null, every other part of the map screen stops
        /// updating.
        /// </summary>
        SimpleTextBox boxxx;
        TextButton AUtoPlayYes;
        TextButton AutoPlayNo_NormalD;
        TextButton UseAllMercenaries;
        /// <summary>
        /// Picks what the two popup buttons mean: true for the boss prompt, false for the autoplay
        /// offer.
        /// </summary>
        bool BossOrDungeon;
        /// <summary>
        /// Dim overlay behind the popup. It is kept after the popup closes and reused for later
        /// popups.
        /// </summary>
        BlackOut blackoutforboxxxx;
        LevelInfo.LevelInfoManager levelinfomanager;
        GenericUI.TopBarUI.ThreatDisplay threatdisplay;
        QuestionMarkButton question;
        GamePlay.Information.InformationManager informationmanager;
        /// <summary>
        /// Static, so the PVP popup appears at most once per run of the game, however many times
        /// this screen is rebuilt.
        /// </summary>
        internal static bool HasShownPVPPopUp = false;
        ThreatSelect.ThreatSelectScreenManager threatmodifyscreen;
        /// <summary>
        /// Set when a level info panel opens. It plays the whoosh sound once the screen fade has
        /// fully cleared.
        /// </summary>
        bool WaitingToPlaySoundEffect;
        /// <summary>
        /// The daily intro has priority: the PVP popup is only considered when the daily condition
        /// as a whole is false. On the premium PC build neither popup is created.
        /// </summary>
        public LevelSelectManager(Player player)
        {
            player.livestats.MakeRogueData = true;
            player.livestats.AutoPlay = false;
            bgimage = new BGImage();
            bgimage.SetAllColours(0.4f, .6f, 0.4f);
            close = new CloseButton();
            screenheading = new ScreenHeading(GalvoVio.Localization.Localization.GetText(29), 256);
            mapmanager = new MapManager(player);
            threatdisplay = new GenericUI.TopBarUI.ThreatDisplay(player);
            if (DebugFlags.HasDailyLootDungeon&&player.stats.HasUnlockedDaily()&&!player.stats.DailyIntroShown)
            {
                if (!DebugFlags.IsPremiumPCVersion)
                {
                    boxxx = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(651), 800, true, 3,true);
                    boxxx.Location = new Vector2(512, 300);
                }
            }
            else
            {
                if (player.stats.PVPUnlocked() && !player.pvpstuff.HasUploadedAnArmy && !HasShownPVPPopUp)
                {
                    if (!DebugFlags.IsPremiumPCVersion)
                    {
                        HasShownPVPPopUp = true;
                        boxxx = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(1126), 800, true, 3, true);
                        boxxx.Location = new Vector2(512, 300);
                    }
                }
            }
        }
        /// <summary>
        /// While the information panel is active it takes the whole frame. On the frame it reports
        /// inactive it is dropped, and the rest of the update runs.
        /// </summary>
        public void UpdateLevelSelectManager(Player player, float DeltaTime)
        {
            if (informationmanager!=null)
            {
                informationmanager.UpdateInformationManager(player, DeltaTime);
                if (!informationmanager.PopUpIsActive)
                {
                    informationmanager = null;
                }
                else
                {
                    return;
                }
            }
            if (boxxx != null)
            {
                // Buttons exist only for the boss and autoplay popups. Plain message boxes skip
                // straight to the close handling below.
                if (AutoPlayNo_NormalD != null)
                {
                    // Buttons react only once the box has fully slid onto the screen (lerp value
                    // 0), so a tap during the slide is not taken as a choice.
                    if (boxxx.lerpontoscreen.Value == 0)
                    {
                        if (AUtoPlayYes.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                        {
                            if (BossOrDungeon)
                            {
                                // Guards against starting the boss again while a fade to black is
                                // already under way.
                                if (Game1.screenfade.fTargetAlpha != 1)
                                {
                                    TryAndStartNormalLevel(player, true);
                                }
                            }
                            else
                            {
                                // Autoplay skips the level: stamina is spent, XP is granted, and
                                // the game goes straight to the results screen. This only happens
                                // when UseAutoplay reports success.
                                if (player.stats.UseAutoplay(player))
                                {
                                    player.stats.UseStamina();
                                    player.livestats.SetXPeeForStam(player, Game1.Rnd);
                                    Game1.screenfade.BeginFade(true);
                                    Game1.SetNextGameState(GAMESTATE.GameResultsSetUp);
                                    player.SaveThisPlayer(false);
                                }
                            }
                        }
                        else if (AutoPlayNo_NormalD.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                        {
                            if (BossOrDungeon)
                            {
                                TryAndStartNormalLevel(player, false);
                            }
                            else
                            {
                                // In the autoplay offer, "no" just closes the box. In the boss
                                // prompt it starts the level without the boss.
                                boxxx.LerpOff();
                            }
                        }
                        else if (UseAllMercenaries != null)
                        {
                            if (UseAllMercenaries.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0))
                            {
                                // Spends autoplay up to the count shown on the button and jumps to
                                // results, as long as UseAutoPlayMax succeeds.
                                if (player.stats.UseAutoPlayMax(player))
                                {
                                    Game1.screenfade.BeginFade(true);
                                    Game1.SetNextGameState(GAMESTATE.GameResultsSetUp);
                                    player.SaveThisPlayer(false);
                                }
                            }
                        }
                    }
                }
                // Once the box reports it has finished, all its buttons are cleared with it.
                // Clearing the question button here keeps the code below from reading a null box.
                if (boxxx.UpdateSimpleTextBox(DeltaTime, player))
                {
                    boxxx = null;
                    AUtoPlayYes = null;
                    AutoPlayNo_NormalD = null;
                    UseAllMercenaries = null;
                    question = null;
                }
                if (boxxx != null)
                {
                    // A tap or confirm press closes the box, but only after it has finished
                    // sliding in, so the press that opened it cannot close it on the same pass.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
                    {
                        if (boxxx.LerpOnComplete())
                        {
                            boxxx.LerpOff();
                        }

                    }
                }
                if (question != null)
                {
                    // The question button is offset by the box's slide value times the screen
                    // width, so it moves with the box.
                    Vector2 LOC = new Vector2(1024,0)*boxxx.lerpontoscreen.Value;
                    if (question.UpdateQuestionMarkButton(LOC, player))
                    {
                        informationmanager = new GamePlay.Information.InformationManager();
                        // The new panel is updated at the top of the next frame and blocks
                        // everything else until it closes.
                        informationmanager.ActivateInformationForInfo(GamePlay.Information.InfoGuy.InfoManInfoType.BossBattle, player);
                    }
                }
            }
            else
            {
                if (threatmodifyscreen != null)
                {
                    if (threatmodifyscreen.UpdateThreatSelectScreenManager(player, DeltaTime))
                    {
                        // When the threat select screen closes, the threat display is rebuilt so
                        // that it shows any change made there.
                        threatmodifyscreen = null;
                        threatdisplay = new GenericUI.TopBarUI.ThreatDisplay(player);
                    }
                }
                else
                {
                    if (threatdisplay != null && threatdisplay.UpdateThreatDisplay(DeltaTime, player))
                    {
                        threatmodifyscreen = new ThreatSelect.ThreatSelectScreenManager(player);
                    }
                    else
                    {
                        // Waits until the screen fade alpha reaches zero, so the sound plays only
                        // after any fade has fully cleared.
                        if (Game1.screenfade.fAlpha == 0 && WaitingToPlaySoundEffect)
                        {
                            WaitingToPlaySoundEffect = false;
                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.menuWooshLite, -.4f, .06f);
                        }
                        float Thing = 0;
                        Vector2 ThingForIT = new Vector2(-1, -1);
                        // Both values go to the map by reference and are then handed to the level
                        // info panel. They start at -1,-1 and 0 for frames where the map does not
                        // set them.
                        if (mapmanager.UpdateMapManager(player, DeltaTime, ref ThingForIT, ref Thing))
                        {
                            // The DungeonName.Count value marks a deselection. This assumes a
                            // level info panel was opened by an earlier selection.
                            if (mapmanager.SelectedDungeon == DungeonTiles.DungeonName.Count)
                            {
                                levelinfomanager.LerpOff();
                            }
                            else
                            {
                                WaitingToPlaySoundEffect = true;
                                levelinfomanager = new LevelInfo.LevelInfoManager(mapmanager.SelectedDungeon, player, mapmanager.GetSelectedIconLocation(mapmanager.SelectedDungeon), mapmanager.PVPSelected, mapmanager.DailySelected);
                                // The threat display only applies to normal dungeons. For PVP or
                                // daily picks it is removed, which also stops threat select from
                                // opening.
                                if (!mapmanager.PVPSelected && !mapmanager.DailySelected)
                                {
                                    threatdisplay = new GenericUI.TopBarUI.ThreatDisplay(player);
                                }
                                else
                                {
                                    threatdisplay = null;
                                }
                            }
                        }
                        if (levelinfomanager != null)
                        {
                            bool StartBoss;
                            bool StartBoss_Forced;
                            // A forced boss start is acted on even when the panel's own return
                            // value is false.
                            if (levelinfomanager.UpdateLevelInfoManager(DeltaTime, player, out StartBoss, ThingForIT, Thing, out StartBoss_Forced)|| StartBoss_Forced)
                            {
                                if (DebugFlags.IsPremiumPCVersion)
                                {
                                    
                                    if (StartBoss_Forced)
                                    {
                                        // On the premium PC build a forced start runs the normal
                                        // level rather than showing the boss prompt.
                                        TryAndStartNormalLevel(player, false);
                                    }
                                    else
                                    {
                                        boxxx = new SimpleTextBox("Beat the previous tower to unlock this tower.", 800, true, 3,true);
                                        boxxx.Location = new Vector2(512, 300);
                                    }
                                }
                                else
                                {
                                    if (StartBoss_Forced)
                                    {
                                        BossOrDungeon = true;
                                        question = new QuestionMarkButton();
                                        question.vLocation = new Vector2(900, 100);
                                        // The boss prompt. The yes button is routed through
                                        // TryAndStartNormalLevel with IsBoss true, and no starts
                                        // the level without the boss.
                                        boxxx = new SimpleTextBox(string.Format(GalvoVio.Localization.Localization.GetText(512), player.stats.GetAutoPlay()), 800, true, 3,true);
                                        boxxx.Location = new Vector2(512, 300);
                                        AUtoPlayYes = new TextButton(GalvoVio.Localization.Localization.GetText(513), 250);
                                        AUtoPlayYes.vLocation = new Vector2(662, 530);
                                        AutoPlayNo_NormalD = new TextButton(GalvoVio.Localization.Localization.GetText(514), 250);
                                        AutoPlayNo_NormalD.vLocation.X = 362;
                                        AutoPlayNo_NormalD.vLocation.Y = AUtoPlayYes.vLocation.Y;
                                        blackoutforboxxxx = new BlackOut(768);
                                        blackoutforboxxxx.SetAlpha(.7f); 
                                    }
                                    else if (StartBoss)
                                    {
                                        if (player.stats.HasAutoPlay())
                                        {
                                            boxxx = new SimpleTextBox(string.Format(GalvoVio.Localization.Localization.GetText(122), player.stats.GetAutoPlay()), 800, true, 3,true);
                                            boxxx.Location = new Vector2(512, 300);
                                            AUtoPlayYes = new TextButton(GalvoVio.Localization.Localization.GetText(68), 150);
                                            AUtoPlayYes.vLocation = new Vector2(662, 450);
                                            AutoPlayNo_NormalD = new TextButton(GalvoVio.Localization.Localization.GetText(69), 150);
                                            AutoPlayNo_NormalD.vLocation.X = 362;
                                            AutoPlayNo_NormalD.vLocation.Y = AUtoPlayYes.vLocation.Y;
                                            blackoutforboxxxx = new BlackOut(768);
                                            blackoutforboxxxx.SetAlpha(.7f);
                                            BossOrDungeon = false;
                                            player.livestats.ResetGamePlayFlags();
                                            // The extra button is only offered when more than one
                                            // autoplay is held and stamina is above 1.
                                            if (player.stats.GetAutoPlay()>1)
                                            {
                                                if (player.stats.stamina.GetCurrentStamina(false) > 1)
                                                {
                                                    // The count is limited by whichever runs out first.
                                                    // Example: autoplay 5 and stamina 3 gives 3, and
                                                    // because stamina is the limit, text 1131 is used at
                                                    // width 450. Autoplay 2 and stamina 6 gives 2, which
                                                    // uses text 1132 at width 250.
                                                    int HowManhStam = Math.Min(player.stats.GetAutoPlay(), player.stats.stamina.GetCurrentStamina(true));
                                                    if (player.stats.stamina.GetCurrentStamina(true)<= HowManhStam)
                                                    {
                                                        UseAllMercenaries = new TextButton(string.Format(GalvoVio.Localization.Localization.GetText(1131), HowManhStam), 450);
                                                    }
                                                    else
                                                    {
                                                        UseAllMercenaries = new TextButton(string.Format(GalvoVio.Localization.Localization.GetText(1132), HowManhStam), 250);
                                                    }
                                                    UseAllMercenaries.vLocation = new Vector2(512, 680);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            boxxx = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(123), 800, true, 3,true);
                                            boxxx.Location = new Vector2(512, 300);
                                        }
                                    }
                                    else
                                    {
                                        // Neither start flag was set, so the level is locked. The
                                        // message depends on whether it is the daily, a normal
                                        // dungeon, or the Apple demo build.
                                        if (levelinfomanager.IsDaily)
                                        {
                                            if (player.stats.HasUnlockedDaily())
                                            {
                                                boxxx = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(652), 800, true, 3,true);
                                            }
                                            else
                                            {
                                                boxxx = new SimpleTextBox(GalvoVio.Localization.Localization.GetText(653), 800, true, 3,true);
                                            }
                                        }
                                        else
                                        {
                                            // Text 250 is formatted with the number 30, and text
                                            // 943 is appended after it.
                                            string Meh = string.Format(GalvoVio.Localization.Localization.GetText(250), 30)+GalvoVio.Localization.Localization.GetText(943);
                                            if (DebugFlags.IsAppleDemoVersion)
                                            {
                                                Meh = AppleDemo.AppleDemoHelper.GetFeatureBlockedLocalizedText(PlayerDir.PStats.thislanguage);
                                            }
                                            boxxx = new SimpleTextBox(Meh,800,true,3,true);
                                           
                                        }
                                        boxxx.Location = new Vector2(512, 300);

                                    }
                                }
                               
                                
                                
                            }
                        }
                        // When exit is blocked, the close button is neither updated here nor
                        // drawn.
                        if (!FeatureFlags.BlockExitFromMap)
                        {
                            if (close.UpdateCloseButton(Vector2.Zero, player))
                            {
                                if (!Exiting)
                                {
                                    Exiting = true;
                                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                                    Game1.screenfade.BeginFade(true);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Static, so other screens can start a level the same way. A normal start is skipped while
        /// a fade to black is already targeted, which stops a double transition. The boss path has
        /// no such check, so its caller at the yes button does that check itself.
        /// </summary>
        internal static void TryAndStartNormalLevel(Player player, bool IsBoss)
        {
            if (IsBoss)
            {

                Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);
                player.livestats.DoBoss = true;
                player.stats.SetUpBossCutScene(player);
                Game1.screenfade.BeginFade(true);
            }
            else
            {
                if (Game1.screenfade.fTargetAlpha != 1)
                {
                    player.livestats.DoBoss = false;
                    // The cutscene check for the selected dungeon decides whether the tower intro
                    // plays before gameplay setup.
                    if (player.stats.WillPlayCutScene(GameFlags.SelectedDungeon, player))
                    {
                        Game1.SetNextGameState(GAMESTATE.TowerIntroSetUp);
                    }
                    else
                    {
                        Game1.SetNextGameState(GAMESTATE.GamePlaySetUp);
                    }
                    Game1.screenfade.BeginFade(true);
                }
            }
        }
        /// <summary>
        /// Draws back to front. The popup and its overlay cover the map, and the threat display and
        /// information panel are drawn after them, so they stay on top.
        /// </summary>
        public void DrawLevelSelectManager()
        {
            bgimage.DrawBGImage();
            mapmanager.DrawMapManager();
            if (levelinfomanager != null)
            {
                levelinfomanager.DrawLevelInfoManager();
            }
            if (threatmodifyscreen != null)
            {
                threatmodifyscreen.DrawThreatSelectScreenManager();
            }
            screenheading.DrawScreenHeading(new Vector2(192, 80));
            if (!FeatureFlags.BlockExitFromMap)
            {
                close.DrawCloseButton(Vector2.Zero);
            }
            
            if (boxxx != null)
            {
                // Boxes created without an overlay, such as message boxes, get one here on first
                // draw.
                if (blackoutforboxxxx == null)
                {
                    blackoutforboxxxx = new BlackOut(768);
                    blackoutforboxxxx.fAlpha = .8f;
                }
                // The alpha is forced to 0.8 every frame, which replaces the 0.7 set when the boss
                // and autoplay popups are built.
                blackoutforboxxxx.fAlpha = .8f;
                // The overlay and buttons are shifted by the box's slide value times the screen
                // width, so they enter and leave with the box.
                Vector2 Onsxreen = new Vector2(1024 * boxxx.lerpontoscreen.Value, 0);
                blackoutforboxxxx.DrawBlackOut(Onsxreen, AssetContainer.pointspritebatch05);
                boxxx.DrawSimpleTextBox(Vector2.Zero);
                if (question != null)
                {
                    question.DrawQuestionMarkButton(Onsxreen,1, AssetContainer.pointspritebatch05);
                }
                if (AUtoPlayYes != null)
                {
                    AUtoPlayYes.DrawTextButton(Onsxreen, AssetContainer.pointspritebatch05);
                    // Drawn without its own null check: in this code the yes and no buttons are
                    // always created together.
                    AutoPlayNo_NormalD.DrawTextButton(Onsxreen, AssetContainer.pointspritebatch05);
                    if (UseAllMercenaries != null)
                    {
                        UseAllMercenaries.DrawTextButton(Onsxreen, AssetContainer.pointspritebatch05);

                    }
                }
            }
            if (threatdisplay!=null)
            {
                threatdisplay.DrawThreatDisplay();
            }
            if (informationmanager!=null)
            {
                informationmanager.DrawInformationManager(AssetContainer.pointspritebatch05);
            }
        }
    }
}
