/*
 * Sets up and drives the screen shown after a battle. The constructor settles the outcome: when
 * player.livestats.v is true it picks one reward through a chain of checks, grants it, and builds
 * a loot dungeon with a chest reveal and fog; otherwise it counts a lost battle, clears what the
 * run gained, and builds a tower exterior with a gate scene. It then saves the player and, in PVP,
 * recolours the scene and adds an opponent profile panel. UpdateResultsManager and
 * DrawResultsManager step through phases held in nullable fields: first the new-card step until it
 * finishes, then the victory HUD until it reports done, then the FailScreenManager that the HUD
 * step creates.
 */
using System;
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.Results.ChestReveal;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Results.NewCardGet;
using DecksAndDungeons.GamePlay.Camera;
using DecksAndDungeons.GamePlay.VictoryHUD;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Results.Gate;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.Fog;
using DecksAndDungeons.FailScreen;
using DecksAndDungeons.Results.RogueSummary;
using DecksAndDungeons;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Results
{
    class ResultsManager
    {
        /// <summary>
        /// Only the pieces that fit the outcome and mode are created, so update and draw null-check
        /// them. dungeonlayout, newcardget and victoryhudmanager are set on every path that
        /// completes the constructor.
        /// </summary>
        VictoryHUDManager victoryhudmanager;
        DungeonLayoutManager dungeonlayout;
        NewCardGetmanager newcardget;
        RevealingChestManager revealingchest;
        GateGuyThrownOut guyanddoor;
        FogManager foggy;
        FailScreenManager failscreen;
        ProfilePanel profileofPVPOpponent;
        RogueSummaryManager roguemanager;
        public ResultsManager(Player player)
        {
            // AutoPlay builds a new dungeon at the reputation level, forces v to true and zeroes
            // the remaining rooms, so the reward path below always runs. It also skips the battle
            // counter and the battle pass step.
            if(player.livestats.AutoPlay)
            {
                int levelm = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon);
                Dungenerator.CreateDungeon(Game1.Rnd, levelm, player, 1, false, false, false);
                player.livestats.v = true;
                player.livestats.RoomsRemainingInDungeon = 0;
            }
            else
            {
                PlayerLiveStats.TotalBatlesPlayed++;
                if (DebugFlags.IsPremiumPCVersion)
                {
                    roguemanager = new RogueSummaryManager(player.livestats.v, player);
                }
                else
                {
                    // The kill count goes to the battle pass, and whether it levelled up is stored
                    // on live stats.
                    player.livestats.LevelledUpBattlePass = player.stats.GetBPass().KilledSomeMonsters(PlayerLiveStats.GetMonstersKilled());
                }

            }
            // The map limits and camera are reset for the results scene. The loss path re-creates
            // the camera higher up, at 85 instead of 5.
            TileMath.SetMapLimits(new Vector2Int(0, 0), new Vector2Int(7, 4));
            GamePlayManager.cameramanager = new CameraManager(false, false, false);
            GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(Galvovio.WorldOriginandScale.X, 5 * Galvovio.ScreenRationReductionMultiplier.Y, 2), false);

            if (player.livestats.friendmonster != null)
            {
                player.livestats.friendmonster.WasWin = player.livestats.v;
            }
            // This is built for both outcomes, so the card step is always the first phase in
            // UpdateResultsManager.
            newcardget = new NewCardGetmanager(player.livestats.v);
            if (player.livestats.v)
            {
                if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && PlayerLiveStats.GameMode == GameType.Normal
                    && !PlayerLiveStats.IsDoingTracker)
                {
                    player.livestats.inventory_CollectedThisRun = new TempInventory(player);
                }
                bool filled;
                // Of this call only the out value filled is used below. When filled is false, the
                // boss, coin, Q and ma rewards are cut to half.
                int qWon = player.stats.GetTrueSkill(true, GameFlags.SelectedDungeon, out filled, player.livestats.AutoPlay);

                // Reset here and incremented on a loss at the matching check, so Died counts
                // normal non-boss losses since the last such win.
                if (PlayerLiveStats.GameMode == GameType.Normal && !player.livestats.DoBoss)
                    player.stats.Died = 0;

                // A positive PStats.c is paid through Givegc, recorded as coinsEarnedInLootVault
                // and zeroed so it is paid only once. A loss zeroes it without paying.
                if(PStats.c >0)
                {
                    player.livestats.coinsEarnedInLootVault = PStats.c;
                    player.stats.Givegc(PStats.c);
                    PStats.c = 0;
                }

                player.livestats.CheckStatsOnVictory(player);
                int NextLevelXP = (player.stats.GetPlayerLevel(true) + 1) * 5;
                int XPDifference = player.livestats.newXPLastBattle;
                // winReward and howmuch carry the chosen reward to the chest reveal. The first
                // matching branch below sets them, and the later ma or random step can replace or
                // fill them in.
                BattlePassDisplay.RewardType winReward = BattlePassDisplay.RewardType.None;
                int howmuch = 0;

                if(PlayerLiveStats.GameMode==GameType.Normal
                    &&player.livestats.NextChallenge!=null
                    &&player.livestats.ChallengeLevel!=false)
                {
                    winReward = BattlePassDisplay.RewardType.Coin;
                    howmuch = player.livestats.NextChallenge.r;

                    player.stats.Givegc(howmuch);
                }
                else if (!PStats.TutorialsComplete[(int)TutorialType.WalkCharacter])
                {
                    winReward = BattlePassDisplay.RewardType.Coin;
                    // Wins before the first room's lesson is done pay a flat 80 plus three per
                    // kill, so 10 kills pay 110 coins.
                    howmuch = 80 +(PlayerLiveStats.GetXPFromKills()*3);
                    player.stats.Givegc(howmuch);
                }
                else if (!PStats.TutorialsComplete[(int)TutorialType.StaminaTutorial])
                {
                    winReward = BattlePassDisplay.RewardType.Coin;
                    howmuch = 80 + (PlayerLiveStats.GetXPFromKills()*3);
                    player.stats.Givegc(howmuch);
                }
                else if (player.livestats.DoBoss && !DebugFlags.IsPremiumPCVersion)
                {
                    winReward = BattlePassDisplay.RewardType.Q;
                    howmuch = 100;
                    if(!filled)
                        howmuch /= 2;
                    player.stats.Givepc(100);
                }
                else if(player.stats.stamina.GetCurrentStamina(true)==0 && !DebugFlags.IsPremiumPCVersion)
                {
                    bool gavePillTutorial = false;
                    if (!PStats.TutorialsComplete[(int)TutorialType.PropTutorial]
                        && TutorialManager.ActiveTutorial == TutorialType.None)
                    {
                        if (!PStats.TutorialsComplete[(int)TutorialType.PillTutorial2] || player.stats.GetPills()==0)
                        {
                            PStats.TutorialsComplete[(int)TutorialType.PillTutorial2] = true;
                            winReward = BattlePassDisplay.RewardType.Pill;
                            TutorialManager.StartPills();
                            player.stats.GivePills(3);
                            howmuch = 3;
                            gavePillTutorial = true;
                        }
                    }
                    if (!gavePillTutorial)
                    {
                        int i = Game1.Rnd.Next(0, 12);
                        if (i == 0)
                            winReward = BattlePassDisplay.RewardType.Pill;
                        if(winReward== BattlePassDisplay.RewardType.Pill)
                        {
                            howmuch = 1;
                            player.stats.GivePills(1);
                        }
                    }
                }
                else if(!player.stats.HasAxeHand()
                    && player.trackerinfo.HasBeenRevealed
                    &&player.stats.BattlesWon>15
                    && TutorialManager.ActiveTutorial==TutorialType.None)                    // Again, randomness not required.
                {
                    winReward = BattlePassDisplay.RewardType.Axe;
                    howmuch = 1;
                    player.stats.GiveAxeHand();
                }

                // A set ma overrides any earlier choice with coins. Example: 10 kills give 110,
                // eased to 110 + 97 = 207, halved to 103 when filled is false, then multiplied by
                // the SmartGetValue result (206 if that is 2). ma is then cleared, so it applies
                // only once.
                if (player.livestats.ma != null)
                {
                    winReward = BattlePassDisplay.RewardType.Coin;
                    howmuch = 80 + (PlayerLiveStats.GetXPFromKills() * 3);
                    // Easing moves amounts under 500 a quarter of the way toward 500, and amounts
                    // from 500 to 999 a quarter of the way toward 1000; 600 becomes 700. Amounts
                    // of 1000 or more are left unchanged.
                    if (howmuch < 500)
                    {
                        howmuch += ((500 - howmuch) / 4);
                    }
                    else if (howmuch < 1000)
                    {
                        howmuch += (1000 - howmuch) / 4;
                    }
                    if (!filled)
                        howmuch /= 2;
                    howmuch *= player.livestats.ma.SmartGetValue(false, 1);
                    player.livestats.ma = null;

                    player.stats.Givegc(howmuch);
                }
                else if (winReward == BattlePassDisplay.RewardType.None)
                {
                    // Random percent that is currency, otherwise coins
                    int cRan = Game1.Rnd.Next(0, 100);
                    int qGot = 0;
                    if (cRan < 10 && player.stats.CanPT(out qGot) && !DebugFlags.IsPremiumPCVersion)
                    {
                        if (!filled)
                        {
                            qGot /= 2;
                            // When halving drops the amount to zero, one is still given.
                            if (qGot == 0)
                                qGot = 1;
                        }

                        player.stats.Givepc(qGot);
                        winReward = BattlePassDisplay.RewardType.Q;
                        howmuch = qGot;
                    }
                    if (winReward == BattlePassDisplay.RewardType.None)
                    {
                        if(cRan>10 && cRan <15 && !DebugFlags.IsPremiumPCVersion)
                        {
                            winReward = BattlePassDisplay.RewardType.Pill;
                            howmuch = 1;
                            player.stats.GivePills(1);
                        }
                        else if(cRan>15 && cRan<23 && !DebugFlags.IsPremiumPCVersion)
                        {
                            winReward = BattlePassDisplay.RewardType.Merc;
                            howmuch = 1;
                            // The first roll gives 2 half the time. Otherwise a 1 in 5 roll gives
                            // 4, so overall the odds are 50% for 2, 10% for 4 and 40% for 1.
                            if (Game1.Rnd.Next(0, 2) == 0)
                                howmuch = 2;
                            else if (Game1.Rnd.Next(0, 5) == 0)
                                howmuch = 4;

                            player.stats.GiveAutoPlay(howmuch);
                           
                        }
                        else
                        {
                            winReward = BattlePassDisplay.RewardType.Coin;
                            howmuch = 80 + (PlayerLiveStats.GetXPFromKills() * 3);
                            if (howmuch < 500)
                            {
                                howmuch += (500 - howmuch) / 4;
                            }
                            else if (howmuch < 1000)
                            {
                                howmuch += (1000 - howmuch) / 4;
                            }

                            // After easing, premium builds double the amount and then filled false
                            // halves it. Example: 110 becomes 207, then 414 on premium, then 207
                            // when not filled.
                            if (DebugFlags.IsPremiumPCVersion)
                                howmuch *= 2;

                            if (!filled)
                                howmuch /= 2;
                            player.stats.Givegc(howmuch);
                        }
                    }

                }



                if (!DebugFlags.IsPremiumPCVersion)
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Chest);
                
                // A zero amount throws here instead of reaching the chest reveal.
                if (howmuch == 0)
                    throw new Exception("NO WAY");
                dungeonlayout = Dungenerator.CreateLootDungeon(Game1.Rnd);
                revealingchest = new RevealingChestManager(winReward, howmuch, player, false, false, false);
                foggy = new FogManager(false);
                foggy.OverrideFogColour(new Vector3(0.1f, 0.4f, 0.4f), 0.5f);

                Game1.ClsCLR.SetAllColours(0.6f, 0.6f, 0.4f);
                Game1.ClsCLR.SetAllColours(0.9f, 0.8f, 0.4f);


            }
            else
            {
                if (PlayerLiveStats.GameMode == GameType.Normal && !player.livestats.DoBoss)
                    player.stats.Died++;


                // Only a zero-stamina loss in a non-premium build with PropTutorial unfinished
                // grants 3 pills. Setting PropTutorial here also blocks the pill tutorial on the
                // win path, which checks the same flag.
                if(player.stats.stamina.GetCurrentStamina(true)==0 && !PStats.TutorialsComplete[(int)TutorialType.PropTutorial] && !DebugFlags.IsPremiumPCVersion)
                {
                    PStats.TutorialsComplete[(int)TutorialType.PropTutorial] = true;
                    TutorialManager.StartPills();
                    player.stats.GivePills(3);
                }

                if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && PlayerLiveStats.GameMode == GameType.Normal 
                    && !PlayerLiveStats.IsDoingTracker)
                {
                    // This assumes inventory_CollectedThisRun already exists. Items earned this
                    // run are taken back from the player before the inventory is replaced.
                    player.livestats.inventory_CollectedThisRun.RemoveAllEarned(player);
                    player.livestats.inventory_CollectedThisRun = new TempInventory(player);
                }
                PStats.c = 0;

                // If fail dungeon captives are lost, set flags that say wasfail()

                for (int i = 0; i < player.livestats.capturedmonsters.Count; i++)
                {
                    player.livestats.capturedmonsters[i].WasFailedDungeon = true;
                }

                player.stats.TotalBattlesLost++;
                // The loss scene uses the tower exterior and passes whether this is a DailyVault
                // run. The camera sits at height 85 instead of the 5 set earlier.
                dungeonlayout = Dungenerator.CreateTowerExterior(false, PlayerLiveStats.GameMode == GameType.DailyVault);
                GamePlayManager.cameramanager = new CameraManager(false, false, false);
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(Galvovio.WorldOriginandScale.X, 85f * Galvovio.ScreenRationReductionMultiplier.Y, 2), false);
                guyanddoor = new GateGuyThrownOut();
            }


                if(PlayerLiveStats.GameMode==GameType.PVPTest)
                throw new Exception("Need to confirm for upload here, and go to different screen");


            victoryhudmanager = new VictoryHUDManager(player);
            // The save runs after every reward and counter change above, so they are stored before
            // any results animation plays.
            player.SaveThisPlayer(false, false);

            // In PVP the dungeon is recoloured, and so is the gate scene when this is a loss. An
            // opponent panel is placed at (800, 400).
            if(PlayerLiveStats.GameMode==GameType.PVP)
            {
                dungeonlayout.SetToPVPColours();
                if (guyanddoor != null)
                    guyanddoor.SetToPVPColours();

				profileofPVPOpponent = new ProfilePanel(player.pvpstuff.temp_Cstate.Name, player.pvpstuff.temp_Cstate.ProfileImage, player.pvpstuff.OpponentCState.GetMedal(), player.pvpstuff.GetCurrentScore(false), player.pvpstuff.GetCurrentLeaderboardRank(false), -1, -1);
				profileofPVPOpponent.Location = new Vector2(800, 400);

            }

        }


        /// <summary>
        /// Scene pieces update every frame. Then one UI phase runs: the card step while newcardget
        /// exists, then the fail screen once it is created, otherwise the victory HUD.
        /// </summary>
        public void UpdateResultsManager(Player player, float DeltaTime)
        {
  

            dungeonlayout.UpdateDungeonLayoutManager(DeltaTime);
            if (foggy != null)
                foggy.UpdateFogManager(DeltaTime);
            if (revealingchest != null)
                revealingchest.UpdateRevealingChestManager(DeltaTime, newcardget == null, player);

            if (guyanddoor != null)
                guyanddoor.UpdateGateGuyThrownOut(DeltaTime, player);

            if (newcardget != null)
            {
                // The exiting state of whichever scene exists, chest or gate, is passed on so the
                // card step can finish along with it.
                bool Exiting = false;
                if (revealingchest != null)
                    Exiting = revealingchest.Exiting;
                else if (guyanddoor != null)
                    Exiting = guyanddoor.IsExiting;

                if (newcardget.UpdateNewCardGetmanager(DeltaTime, Exiting))
                {
                    // Nulling this ends the card phase, so the victory HUD runs from the next
                    // frame.
                    newcardget = null;

                }
            }

            else if(failscreen!=null)
            {
                // With a PVP opponent panel the fail screen never updates. Instead, once the fade
                // alpha is 0, the game heads to OverWorldSetUp and a fade begins.
                if(profileofPVPOpponent==null)
                failscreen.UpdateFailScreenManager(DeltaTime, player);
                else
                {
					if (Game1.screenfade.fAlpha == 0)
					{
						Game1.SetNextGameState(GAMESTATE.OverWorldSetUp);
						Game1.screenfade.BeginFade(true);
					}
                }

            }
            else
            {
                bool wasdeviation;
                // When the HUD reports done, a FailScreenManager is created, which moves the next
                // frame into the branch above.
                if (victoryhudmanager.UpdateVictoryHUDManager(DeltaTime, player, out wasdeviation))
                failscreen = new FailScreenManager(player);
            }

            if(profileofPVPOpponent!=null)
                profileofPVPOpponent.UpdateProfilePanel(DeltaTime, player,Vector2.Zero);
        }

        /// <summary>
        /// The draw order goes back to front: fog, dungeon with gate, chest, then the card step or
        /// the HUD or fail screen, then the rogue summary. The PVP panel is drawn last so it sits
        /// on top.
        /// </summary>
        public void DrawResultsManager()
        {
            if (foggy != null)
                foggy.DrawFogManager();

            if (dungeonlayout != null)
            {
                dungeonlayout.DrawDungeonLayoutManager();
                if (guyanddoor != null)
                    guyanddoor.DrawGateGuyThrownOut();
            }
            if (revealingchest != null)
                revealingchest.DrawRevealingChestManager();

            if (newcardget != null)
            {
                newcardget.DrawNewCardGetmanager();
            }
            else
            {
                if (failscreen != null)
                {
                    // As in update, the fail screen is hidden while a PVP opponent panel exists.
                    if (profileofPVPOpponent == null)
                        failscreen.DrawFailScreenManager();
                }
                else
                    victoryhudmanager.DrawVictoryHUDManager(false);

                if (roguemanager != null)
                    roguemanager.DrawRogueSummaryManager();
            }


            if(profileofPVPOpponent!=null)
            profileofPVPOpponent.DrawProfilePanel(AssetContainer.pointspritebatch03,Vector2.Zero,false);
        }

    }
}
