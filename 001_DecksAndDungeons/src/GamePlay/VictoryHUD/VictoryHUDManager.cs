/*
 * Builds and runs the end-of-battle results screen. The constructor applies the progression
 * changes up front: XP and levels, reputation, threat ranking, and coins when livestats.v is false
 * on non-premium builds. It also records before-and-after values for the display objects.
 * UpdateVictoryHUDManager then advances those displays, handles confirm input and picks the next
 * game state. DrawVictoryHUDManager places panels using lerp values that slide them in from the
 * right and off to the left. Exit starts that slide-off, and the update returns true only once the
 * reputation banner has finished leaving.
 */
using DecksAndDungeons.GamePlay.Information;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Results.ThreatDisplay;
using DecksAndDungeons.Results.XPDisplay;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;
using System;
namespace DecksAndDungeons.GamePlay.VictoryHUD
{
    class VictoryHUDManager
    {
        CharacterAndXPBar heroXP;
        /// <summary>
        /// Created only by DOCNS, together with simplebox and qshard; code that uses it checks for
        /// simplebox or null first.
        /// </summary>
        LerpHandler_Float Coinslerper;
        ThreatManager threat;
        string RepString;
        public bool DidLevelUpReputation;
        InformationManager informationmanager;
        DecksAndDungeons.FailScreen.FailScreenManager failscreen;
        /// <summary>
        /// Slide value for the reputation banner: 1 is off-screen right, 0 on screen, -1 off to the
        /// left. Once Exit has run, the value dropping below -0.99 ends the screen.
        /// </summary>
        LerpHandler_Float CurrentReputation;
        GameObjectNineSlice FrameForWHoleThing;
        string T1;
        DecksAndDungeons.GenericUI.Q_Shard qshard;
        /// <summary>
        /// Set when the reputation gain was halved; it switches both the message text and its tint.
        /// </summary>
        bool WasCut;
        DecksAndDungeons.GenericUI.SimpleTextBox simplebox;
        NoThreatCustomDifficulty nothreat;
        /// <summary>
        /// Guards Exit so the slide-off starts only once.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// Applies XP first, then reputation, then the threat ranking; each step writes straight
        /// into player.stats.
        /// </summary>
        public VictoryHUDManager(Player player)
        {
            CurrentReputation = new LerpHandler_Float();
            // Starts at 1 and moves toward 0, which slides the banner in from the right given the
            // draw position 512 + Value * 1024.
            CurrentReputation.SetLerp(true, 1.0f, 0.0f, 3.0f);
            CurrentReputation.SetDelay(0.1f);
            bool dumb;
            // Skill level and progress are read before CalculateTrueSkill changes them, so
            // ThreatManager can animate from the old values to the new. The out flag dumb decides
            // whether reputation is halved and which threat panel is built.
            int TruSkill = player.stats.GetTrueSkill(false, GameFlags.SelectedDungeon, out dumb, player.livestats.AutoPlay);
            float skillprogvalue = player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).GetUnvallidatedValue();
            T1 = GalvoVio.Localization.Localization.GetText(141);
            DoXP(player);
            int RepLevel = player.stats.GetReputationLevel(false,GameFlags.SelectedDungeon);
            // When livestats.v is false no reputation is added; non-premium builds pay coins
            // instead.
            if (player.livestats.v == true)
            {
                if (player.livestats.AutoPlay)
                {
                    RepString = GalvoVio.Localization.Localization.GetText(764);
                }
                else if (RepLevel < DecksAndDungeons.GameFlags.MaxRepFromZero)
                {
                    RepString = "";
                    // Gain rises by 5 per reputation level and is truncated: level 3 gives 50 + 15
                    // = 65, and level 7 gives 85.
                    float RepGained = 50 + (int)(50.0f * (float)RepLevel * 0.1f);
                    // Daily vault, PVP and tracker runs only set a message; only the final branch
                    // below changes stored reputation.
                    if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault)
                    {
                        RepGained = 0.0f;
                        RepString = GalvoVio.Localization.Localization.GetText(765);
                    }
                    else if (PlayerDir.PlayerLiveStats.GameMode == DecksAndDungeons.PlayerDir.GameType.PVP)
                    {
                        RepString = GalvoVio.Localization.Localization.GetText(766);
                    }
                    else if (PlayerDir.PlayerLiveStats.IsDoingTracker)
                    {
                        RepString = GalvoVio.Localization.Localization.GetText(767);
                    }
                    else
                    {
                        // Progress is added unless the dungeon is boss-blocked, though a boss run
                        // always adds. REPBoost and the percentage text below use the gain in
                        // either case.
                        if (!player.stats.GetBossBlocking(GameFlags.SelectedDungeon) || player.livestats.DoBoss)
                        {
                            // When dumb is false the gain is halved after the int cast, so 65
                            // becomes 32, and WasCut switches the message.
                            if (!dumb)
                            {
                                RepGained *= 0.5f;
                                WasCut = true;
                            }
                            player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].SmartAddValue_MinimumThreshold(false, (int)RepGained, 0, 0);
                        }
                        player.livestats.REPBoost = (int)RepGained;
                        int needed = player.livestats.GetRepRequiredForNextevel(player.stats.GetReputationLevel(false,GameFlags.SelectedDungeon), GameFlags.SelectedDungeon);
                        // Shown as a percentage of the next level's requirement; for example, 65
                        // gained against 500 needed reads as 13.
                        float RepProgress = RepGained / (float)needed;
                        RepProgress *= 100.0f;
                        RepString += String.Format(GalvoVio.Localization.Localization.GetText(34), Math.Round(RepProgress,1));
                        if (WasCut)
                        {
                            RepString = string.Format(GalvoVio.Localization.Localization.GetText(1338), Math.Round(RepProgress, 1));
                        }
                        if (player.livestats.DoBoss && player.livestats.v)
                        {
                            player.stats.BeatBoss(GameFlags.SelectedDungeon,player);
                        }
                        // Crossing the requirement carries the excess forward: progress 520
                        // against 500 needed leaves 20.
                        if (player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].GetUnvallidatedValue() >= needed)
                        {
                            int TotalProg = player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].GetUnvallidatedValue() - needed;
                            if (TotalProg < 0)
                            {
                                throw new System.Exception("OH NOES");
                            }
                            bool replvled = false;
                            bool bossblock = false;
                            // At the reputation cap the excess is dropped and the boss-block path
                            // is taken.
                            if (player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon) == GameFlags.MaxRepFromZero)
                            {
                                TotalProg = 0;
                                bossblock = true;
                            }
                            else
                            {
                                player.stats.AddReputationLevel(DecksAndDungeons.GameFlags.SelectedDungeon, player, out replvled, out bossblock, player.livestats.DoBoss && player.livestats.v);
                            }
                            // The excess is kept only when AddReputationLevel reports neither
                            // flag; then the level-up message and DidLevelUpReputation are set.
                            // Otherwise progress restarts at 0, and the boss is made ready unless
                            // the dungeon is boss-blocked.
                            if (!replvled && !bossblock)
                            {
                                player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].ForceSetNewValue(TotalProg);
                                RepString = GalvoVio.Localization.Localization.GetText(33);
                                DidLevelUpReputation = true;
                            }
                            else
                            {
                                player.stats.reputationProgress[(int)GameFlags.SelectedDungeon].ForceSetNewValue(0);
                                if (!bossblock)
                                {
                                    player.stats.SetBossReady(GameFlags.SelectedDungeon);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Already at MaxRepFromZero: there is no gain, only a message.
                    RepString = GalvoVio.Localization.Localization.GetText(32);
                }
            }
            else
            {
                if (DebugFlags.IsPremiumPCVersion == false)
                {
                    DOCNS(player);
                }
                RepString = GalvoVio.Localization.Localization.GetText(35);
            }
            // The threat ranking is shown only for game mode 0 outside tracker runs. When dumb is
            // set, ThreatManager receives the old values captured above and the new ones after
            // CalculateTrueSkill; otherwise the no-threat panel is built.
            if ((int)PlayerDir.PlayerLiveStats.GameMode == 0 && !DecksAndDungeons.PlayerDir.PlayerLiveStats.IsDoingTracker)
            {
                if (dumb)
                {
                    CalculateTrueSkill(player, TruSkill);
                    int newSkillLevel = player.stats.GetTrueSkill(false, DecksAndDungeons.GameFlags.SelectedDungeon, out dumb, false);
                    float newskillprog = player.stats.GetTruSkillProgress(DecksAndDungeons.GameFlags.SelectedDungeon).GetUnvallidatedValue();
                    threat = new ThreatManager(TruSkill, skillprogvalue, newSkillLevel, newskillprog, DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion);
                }
                else
                {
                    nothreat = new NoThreatCustomDifficulty();
                }
            }
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0, 21, 21), 7);
            FrameForWHoleThing.scale = 2.0f;
        }
        /// <summary>
        /// Moves the ranking progress for the selected dungeon up when livestats.v is true and down
        /// otherwise, by an amount looked up from TruSkill, and promotes or demotes at the 0 and
        /// 1000 bounds. For skill levels 4 to 8, a loss depends on the reputation band (up to 4, 9,
        /// 14, or above), and Rep is always read for _01_TheImpossibleTower. Levels outside 0 to 9
        /// get no change, and AutoPlay zeroes it.
        /// </summary>
        void CalculateTrueSkill(Player player, int TruSkill)
        {
            int SkillAdjust = 0;
            bool standingsBonus = player.livestats.v;
            int Rep = player.stats.GetReputationLevel(false, DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower);
            switch (TruSkill)
            {
                case 0:
                    if (!standingsBonus)
                    {
                        SkillAdjust = 500;
                    }
                    else
                    {
                        SkillAdjust = 1000;
                    }
                    break;
                case 1:
                    if (!standingsBonus)
                    {
                        SkillAdjust = 250;
                    }
                    else
                    {
                        SkillAdjust = 500;
                    }
                    break;
                case 2:
                    if (!standingsBonus)
                    {
                        SkillAdjust = 100;
                    }
                    else
                    {
                        SkillAdjust = 200;
                    }
                    break;
                case 3:
                    if (!standingsBonus)
                    {
                        SkillAdjust = 125;
                    }
                    else
                    {
                        SkillAdjust = 125;
                    }
                    break;
                case 4:
                    if (!standingsBonus)
                    {
                        if (Rep <= 4)
                        {
                            SkillAdjust = 80;
                        }
                        else if (Rep <= 9)
                        {
                            SkillAdjust = 65;
                        }
                        else if (Rep <= 14)
                        {
                            SkillAdjust = 40;
                        }
                        else
                        {
                            SkillAdjust = 20;
                        }
                    }
                    else
                    {
                        SkillAdjust = 80;
                    }

                    break;
                case 5:
                    if (!standingsBonus)
                    {
                        if (Rep <= 4)
                        {
                            SkillAdjust = 90;
                        }
                        else if (Rep <= 9)
                        {
                            SkillAdjust = 60;
                        }
                        else if (Rep <= 14)
                        {
                            SkillAdjust = 35;
                        }
                        else
                        {
                            SkillAdjust = 25;
                        }
                    }
                    else
                    {
                        SkillAdjust = 60;
                    }
                    break;
                case 6:
                    if (!standingsBonus)
                    {
                        if (Rep <= 4)
                        {
                            SkillAdjust = 90;
                        }
                        else if (Rep <= 9)
                        {
                            SkillAdjust = 70;
                        }
                        else if (Rep <= 14)
                        {
                            SkillAdjust = 55;
                        }
                        else
                        {
                            SkillAdjust = 45;
                        }
                    }
                    else
                    {
                        SkillAdjust = 50;
                    }
                    break;
                case 7:
                    if (!standingsBonus)
                    {
                        if (Rep <= 4)
                        {
                            SkillAdjust = 100;
                        }
                        else if (Rep <= 9)
                        {
                            SkillAdjust = 90;
                        }
                        else if (Rep <= 14)
                        {
                            SkillAdjust = 50;
                        }
                        else
                        {
                            SkillAdjust = 40;
                        }
                    }
                    else
                    {
                        SkillAdjust = 40;
                    }
                    break;
                case 8:
                    if (!standingsBonus)
                    {
                        if (Rep <= 4)
                        {
                            SkillAdjust = 90;
                        }
                        else if (Rep <= 9)
                        {
                            SkillAdjust = 70;
                        }
                        else if (Rep <= 14)
                        {
                            SkillAdjust = 40;
                        }
                        else
                        {
                            SkillAdjust = 35;
                        }
                    }
                    else
                    {
                        SkillAdjust = 35;
                    }
                    break;
                case 9:
                    if (!standingsBonus)
                    {
                        SkillAdjust = 200;
                    }
                    else
                    {
                        SkillAdjust = 200;
                    }
                    break;
            }
            if (player.livestats.AutoPlay)
            {
                SkillAdjust = 0;
            }
            // Losses are applied as negative amounts. Any gain clears the shield, which a
            // promotion below may set again.
            if (!standingsBonus)
            {
                SkillAdjust *= -1;
            }
            else
            {
                player.stats.DropLevelShield = false;
            }
            // The original progress is kept so a shielded loss can restore half of it.
            int Origranking = player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).GetUnvallidatedValue();
            player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).SmartAddValue_MinimumThreshold(false, SkillAdjust, 0, 0);
            if (!standingsBonus)
            {
                // On reaching 0 or below, a shield adds back half the original progress, so 300
                // before gives +150. Otherwise a level above 0 is dropped and progress restarts at
                // 1000 plus the negative adjustment; for example, skill 4 at Rep 3 restarts at
                // 920. Level 0 simply floors at 0.
                if (player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).GetUnvallidatedValue() <= 0)
                {
                    if (player.stats.DropLevelShield)
                    {
                        player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).SmartAddValue_MinimumThreshold(false,Origranking/2,0,0);
                    }
                    else if (TruSkill > 0)
                    {
                        player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).ForceSetNewValue(1000+SkillAdjust);
                        player.stats.ModifyTrueSKill(-1, DecksAndDungeons.GameFlags.SelectedDungeon);
                        if (player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).GetUnvallidatedValue() <= 0)
                        {
                            player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).ForceSetNewValue(0);
                        }
                    }
                    else
                    {
                        player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).ForceSetNewValue(0);
                    }
                }
                // The shield covers a single loss and is cleared after every loss.
                player.stats.DropLevelShield = false;
            }
            else
            {
                // At 1000 or more, a level below 9 is promoted: progress resets to 0 and the
                // shield is armed, as when skill 2 at 900 gains 200. Skill 9 is held at 1000.
                if (player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).GetUnvallidatedValue() >= 1000)
                {
                    if (TruSkill < 9)
                    {
                        player.stats.ModifyTrueSKill(1, DecksAndDungeons.GameFlags.SelectedDungeon);
                        player.stats.DropLevelShield = true;
                        player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).ForceSetNewValue(0);
                    }
                    else
                    {
                        player.stats.GetTruSkillProgress(GameFlags.SelectedDungeon).ForceSetNewValue(1000);
                    }
                }
            }
        }
        /// <summary>
        /// Works out the XP earned this battle and applies level-ups to the player's stats, walking
        /// through each level's requirement. It stores the remainder as progress and builds the XP
        /// bar with start and end positions plus the HP at each level passed.
        /// </summary>
        public void DoXP(Player player)
        {
            int XPGained = PlayerDir.PlayerLiveStats.GetXPForKills();
            player.livestats.newXPLastBattle = XPGained;
            bool standingsBonus;
            // The completion bonus grows 25% per skill level and is truncated: skill 3 gives 20 *
            // 1.75 = 35, and skill 4 gives 40. The out flag from this GetTrueSkill call cuts the
            // whole total to 65%.
            float skillcoompletionbonus = (int)((float)20 * (1.0f + (player.stats.GetTrueSkill(false, GameFlags.SelectedDungeon, out standingsBonus,player.livestats.AutoPlay) * 0.25f)));
            XPGained += (int)skillcoompletionbonus;
            XPGained += player.livestats.GetXPFromPotions();
            if (standingsBonus)
            {
                XPGained = (int)((float)XPGained * 0.65f);
            }
            int CurrentProgress = player.stats.GetXPProgress(false);
            int CurrentLevel = player.stats.GetPlayerLevel(false);
            bool MaxLevelReached = false;
            int XPNeeded = player.livestats.GetXPForNextLevel(CurrentLevel, out MaxLevelReached);
            if (MaxLevelReached)
            {
                XPGained = 0;
            }
            // A level-0 player is lifted to one more than the requirement so the first battle
            // levels up, unless the premium check below zeroes it.
            if (CurrentLevel == 0 && XPGained <= XPNeeded)
            {
                XPGained = XPNeeded + 1;
            }
            if (DebugFlags.IsPremiumPCVersion)
            {
                XPGained = 0;
            }
            int pudding = XPGained;
            int Origninalxp = XPGained;
            int ProgressHolder = CurrentProgress;
            int LevelHolder = CurrentLevel;
            int LevelHolderXPNeeded = player.livestats.GetXPForNextLevel(LevelHolder, out MaxLevelReached);
            // pudding is the XP still to place. A level-up needs strictly more than the remaining
            // requirement, so landing exactly on it stays at that level. For example, progress 80
            // of 100 with 50 gained spends 20, levels up and leaves progress 30.
            while (pudding > 0)
            {
                if (ProgressHolder + pudding > LevelHolderXPNeeded)
                {
                    pudding -= (LevelHolderXPNeeded - ProgressHolder);
                    XPGained -= (LevelHolderXPNeeded - ProgressHolder);
                    ProgressHolder = 0;
                    LevelHolder++;
                    player.stats.LevelUp();
                    LevelHolderXPNeeded = player.livestats.GetXPForNextLevel(LevelHolder, out MaxLevelReached);
                }
                else
                {
                    ProgressHolder += pudding;
                    pudding = 0;
                }
            }
            player.stats.SetXPProgress(ProgressHolder);
            // Holds one HP value per level from the starting level to the final one, so with no
            // level-up it has a single entry.
            int[] hpvalues = new int[(LevelHolder - CurrentLevel) + 1];
            for (int i = 0; i < hpvalues.Length; i++)
            {
                hpvalues[i] = player.livestats.GetHPatThisLevel(CurrentLevel + i);
            }
            // The two fractions set the bar's start and end fill; Origninalxp is the total before
            // level-ups used any of it.
            heroXP = new Results.XPDisplay.CharacterAndXPBar(((float)CurrentProgress / (float)XPNeeded), CurrentLevel, LevelHolder, ((float)ProgressHolder / (float)LevelHolderXPNeeded), DecksAndDungeons.Characters.CharacterType.Hero, hpvalues, Origninalxp);
        }
        /// <summary>
        /// Starts the slide-off of every panel only once; Coinslerper exists only when coins were
        /// shown.
        /// </summary>
        void Exit()
        {
            if (!Exiting)
            {
                if (Coinslerper != null)
                {
                    Coinslerper.SetLerp(false, 0.0f, -1.0f, 3.0f, true);
                }
                Exiting = true;
                if (threat != null)
                {
                    threat.LerpOff();
                }
                else if (nothreat != null)
                {
                    nothreat.LerpOff();
                }
                heroXP.LerpOff();
                CurrentReputation.SetLerp(false, 0.0f, -1.0f, 3.0f);
                CurrentReputation.SetDelay(0.2f);
            }
        }
        /// <summary>
        /// Returns true only after Exit has run and the reputation banner has slid past -0.99. The
        /// victory routes instead hand off by setting the next game state, and they return false.
        /// </summary>
        public bool UpdateVictoryHUDManager(float DeltaTime,Player player,out bool StartEXitToFailSummary)
        {
            // simplebox, qshard and Coinslerper are created together in DOCNS, so checking one
            // covers all three.
            if (simplebox != null)
            {
                simplebox.UpdateSimpleTextBox(DeltaTime,player);
                qshard.UpdateQ_Shard();
                qshard.scale = 1.0f;
                Coinslerper.UpdateLerpHandler(DeltaTime);
            }
            StartEXitToFailSummary = false;
            if (informationmanager != null)
            {
                // While the information panel is open it clears input every frame; once its update
                // returns false, it is dropped.
                if (informationmanager.UpdateInformationManager(player,DeltaTime))
                {
                    player.inputmap.ClearAllInput(player);
                }
                else
                {
                    informationmanager = null;
                }
            }
            bool ComingBackDude = false;
            CurrentReputation.UpdateLerpHandler(DeltaTime);
            if (threat != null)
            {
                threat.UpdateThreatManager(DeltaTime, player, out ComingBackDude);
            }
            else if (nothreat != null)
            {
                nothreat.UpdateNoThreatCustomDifficulty(DeltaTime,player);
            }
            // ThreatManager requests the threat-level explanation through ComingBackDude.
            if (ComingBackDude)
            {
                informationmanager = new InformationManager();
                informationmanager.ActivateInformationForInfo(DecksAndDungeons.GamePlay.Information.InfoGuy.InfoManInfoType.ThreatLevel, player);
            }
            heroXP.UpdateCharacterAndXPBar(DeltaTime);
            if (informationmanager == null)
            {
                // Confirm input counts only with no panel open: either a released tap with
                // positive X or either of the first two pressed inputs. heroXP.tryToComplete must
                // also return true before any route is taken.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.PressedThisFrame[1] || player.inputmap.PressedThisFrame[0])
                {
                    if (heroXP.tryToComplete(true))
                    {
                        // When livestats.v is false, the caller is told to move to the fail
                        // summary and Exit begins the slide-off. Otherwise a reputation level-up
                        // leads to the new-monster setup.
                        if (!player.livestats.v)
                        {
                            StartEXitToFailSummary = true;
                            Exit();
                        }
                        else if (DidLevelUpReputation)
                        {
                            Game1.screenfade.BeginFade(true);
                            Game1.SetNextGameState(GAMESTATE.ReputationNewMonsterSetup);
                            if (player.livestats.ShouldGoToResultsMonsterTower(player))
                            {
                                player.livestats.GoToResultsTowerOnExit = true;
                            }
                        }
                        else
                        {
                            Game1.screenfade.BeginFade(true);
                            // The battle-pass store is a one-time detour: its flag is cleared, and
                            // IAPPrevious records where to return. That is monster progress when
                            // the tower results or a boss run apply.
                            if(player.livestats.LevelledUpBattlePass && !DebugFlags.IsPremiumPCVersion && !DebugFlags.IsAppleDemoVersion)
                            {
                                player.livestats.LevelledUpBattlePass = false;
                                Game1.SetNextGameState(GAMESTATE.IAPStoreSetUp);
                                player.livestats.StoreGoToThis = DecksAndDungeons.IAPStore.IAPPageType.BattlePass;
                                player.livestats.IAPPrevious = GAMESTATE.OverWorldSetUp;
                                if (player.livestats.ShouldGoToResultsMonsterTower(player) || player.livestats.DoBoss)
                                {
                                    player.livestats.IAPPrevious = GAMESTATE.MonsterProgressSetUp;
                                    player.livestats.GoToResultsTowerOnExit = true;
                                }
                            }
                            else
                            {
                                // Monster progress is skipped for autoplay and daily vault runs.
                                if ((player.livestats.ShouldGoToResultsMonsterTower(player) || player.livestats.DoBoss) && !player.livestats.AutoPlay && PlayerDir.PlayerLiveStats.GameMode != PlayerDir.GameType.DailyVault)
                                {
                                    Game1.SetNextGameState(GAMESTATE.MonsterProgressSetUp);
                                }
                                else
                                {
                                    Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
                                }
                            }
                        }
                    }
                }
            }
            if(Exiting)
            {
                if(CurrentReputation.Value<-0.99f)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Panels shift by their lerp values times 1024: the reputation banner sits at X 512 when
        /// its value is 0, 1536 at 1, and -512 at -1. On premium builds the reputation frame, coins
        /// and info panel are not drawn, and the XP bar appears only without rogue mode.
        /// </summary>
        public void DrawVictoryHUDManager(bool DrawHero)
        {
            if (!DebugFlags.IsPremiumPCVersion || !DebugFlags.HasRogueMode)
            {
                heroXP.DrawCharacterAndXPBar(DrawHero);
            }
            if (threat != null)
            {
                threat.DrawThreatManager();
            }
            else if (nothreat != null)
            {
                nothreat.DrawNoThreatCustomDifficulty();
            }
            Vector2 EndPosition = new Vector2(512 + (CurrentReputation.Value*1024),690);
            if (!DebugFlags.IsPremiumPCVersion)
            {
                FrameForWHoleThing.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, EndPosition + new Vector2(0, 0), new Vector2(850, 50));
                // Halved reputation is shown in a pink tint.
                if (WasCut)
                {
                    TextFunctions.DrawJustifiedText(T1 + RepString, 3, EndPosition, Color.FromNonPremultiplied(255, 120, 255, 255), 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(T1 + RepString, 3, EndPosition, Color.White, 1.0f, AssetContainer.springFont, AssetContainer.pointspritebatch03);
                }
                if (simplebox != null)
                {
                    simplebox.DrawSimpleTextBox(new Vector2(790 + (Coinslerper.Value * 1024), 100), 5, AssetContainer.pointspritebatch03);
                    qshard.DrawQ_Shard(new Vector2(700 + (Coinslerper.Value * 1024), 100), AssetContainer.pointspritebatch03, 1.0f, false);
                }
                if (informationmanager != null)
                {
                    informationmanager.DrawInformationManager(AssetContainer.pointspritebatch03);
                }
            }
        }
        /// <summary>
        /// Pays coins based on kill XP and sets up the sliding coin display. The base of XP times 3
        /// plus 80 is raised by a quarter of its gap to 500, or to 1000 once it reaches 500, and
        /// half the result is given. For example, 40 XP gives 200, then 275, and 137 coins.
        /// </summary>
        void DOCNS(Player player)
        {
            int AdditionalGold = (DecksAndDungeons.PlayerDir.PlayerLiveStats.GetXPFromKills() * 3) + 80;
            if (AdditionalGold < 500)
            {
                AdditionalGold += (500 - AdditionalGold) / 4;
            }
            else if (AdditionalGold < 1000)
            {
                AdditionalGold += (1000 - AdditionalGold) / 4;
            }
            if(DebugFlags.IsPremiumPCVersion)
            {
                AdditionalGold *= 2;
            }
            player.stats.Givegc(AdditionalGold / 2);
            string TextItem = ((AdditionalGold / 2).ToString()) + " Coins Earned";
            // Only English uses the literal label; other languages use localized text 100 followed
            // by a plus sign.
            if (PlayerDir.PStats.thislanguage != GalvoVio.Localization.Language.English)
            {
                TextItem = GalvoVio.Localization.Localization.GetText(100) + " +" + (AdditionalGold / 2).ToString();
            }
            simplebox = new SimpleTextBox(TextItem, 220, true, 3, true);
            qshard = new Q_Shard(DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay.RewardType.Coin, 3, true, false);
            Coinslerper = new LerpHandler_Float();
            Coinslerper.SetLerp(true, 1.0f, 0.0f, 3.0f);
        }
    }
}
