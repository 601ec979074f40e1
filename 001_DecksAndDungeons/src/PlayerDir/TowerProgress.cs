/*
 * Keeps one tower's unlock flag and the counters that decide which story cutscene plays next, and
 * saves and loads them. WillPlayCutScene checks conditions in a fixed order and stops at the first
 * that holds. It queues one scene through player.livestats.SetCutSceneData, or flags the challenge
 * intro, and returns true. For most scenes it raises a counter so that scene is not chosen again;
 * a few reminder scenes repeat while their conditions hold. The load constructor reads fields
 * according to the save version; SaveTowerProgress writes them all in the same order.
 */
namespace DecksAndDungeons.PlayerDir
{
    class TowerProgress
    {
        /// <summary>
        /// Changed only through SetUnlocked and ReLock, and read through GetIsThisUnlocked.
        /// </summary>
        private bool IsUnlocked;
        /// <summary>
        /// Read only from saves above version 5; nothing in this class changes it.
        /// </summary>
        public bool HasShownIntro;

        /// <summary>
        /// Highest reputation level (3, 4, 6, 7 or 8) whose Impossible Tower scene has played; it
        /// stays 0 until the first one.
        /// </summary>
        private int LastCutSceneFromRep;
        /// <summary>
        /// Step counter for scenes that are not tied to reputation. In the premium branch it counts
        /// the two intro scenes, and in the Impossible Tower branch 1 marks the boss scene. In the
        /// Under Garden it goes from 0 to 1 after the first scene and from 1 to 2 once a forest pet
        /// is selected.
        /// </summary>
        private int LastCutSceneFromProgress;
        /// <summary>
        /// Number of card gift scenes given, from 0 to 3; each gift needs the previous one.
        /// </summary>
        private int CardGift;
        /// <summary>
        /// Number of new-floor scenes played, from 0 to 5, tied in turn to MaxFloors thresholds of
        /// 4, 5, 6, 8 and 10.
        /// </summary>
        private int LastFLoorUnlockedCutSCene;

        /// <summary>
        /// Deepest floor reported through StartedNewRogueFloor.
        /// </summary>
        public int RogueFloorProgress;

        /// <summary>
        /// The dungeon argument is not stored; all fields start at their defaults.
        /// </summary>
        public TowerProgress(DecksAndDungeons.DungeonTiles.DungeonName _thisdungeon)
        {

        }

        public void ReLock()
        {
            IsUnlocked = false;
        }

        public void SetUnlocked()
        {
            IsUnlocked = true;
        }

        /// <summary>
        /// Keeps the maximum: with progress 5, StartedNewRogueFloor(3) leaves 5 and
        /// StartedNewRogueFloor(7) sets 7.
        /// </summary>
        public void StartedNewRogueFloor(int NewFloor)
        {
            if (RogueFloorProgress < NewFloor)
            {
                RogueFloorProgress = NewFloor;
            }
        }

        public bool GetIsThisUnlocked()
        {
            return IsUnlocked;
        }

        /// <summary>
        /// The first matching check wins, so earlier checks take priority. A player whose
        /// reputation jumps from 2 to 8 sees the level 3 scene on this call. Later calls then play
        /// levels 4, 6 and so on, one per call. Returns true when a scene or the challenge intro
        /// has been set up, and false otherwise.
        /// </summary>
        public bool WillPlayCutScene(DecksAndDungeons.DungeonTiles.DungeonName dungeon, Player player, int Percentage)
        {
            // Reset at the start of every call, so it is cleared even when no scene plays.
            PlayerLiveStats.CurentChallenge = PlayerDir.Challenges.Summer_ChallengeType.Count;
           

            bool Played = false;

            int Reputation = player.stats.GetReputationLevel(true, dungeon);

            // The premium PC build uses its own two-step intro for the first tower and skips every
            // other check below, including the challenge counter.
            if (DebugFlags.IsPremiumPCVersion)
            {
                if (dungeon == DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower)
                {
                    // SpokenByHero is rebuilt with indexes into the line array passed to
                    // SetCutSceneData, here 1, 3, 5, 8 and 11 of its 12 lines.
                    if (LastCutSceneFromProgress == 0)
                    {
                        player.livestats.FlipBuddy = true;
                        player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { "So! did you have fun!?", "Well no, there was a moment that I was in actual danger!~You said you were just teaching me.", "Hmm, but you did a great job, there is nothing to be afraid of!", "If you say so.", "This is a realm tower, aren't you a little curious what's inside?", "Other than death?", "These towers appear on different worlds, sending out endless waves of monsters until everyone is enslaved.", "You really need to stand up do something.~Stop thinking it's someone else's problem, the only time to stop it is now, before it spreads like a plague across your land.", "But I am not sure I am cut out for this!", "Trust me, I know you better than you know yourself.~You were born to do this.", "Go through that door, and make a stand.~Someone has to stop this from happening again.", "OK, I will have a look around inside, but if things get scary, I am coming straight back out here!" });

                        player.livestats.SpokenByHero = new System.Collections.Generic.List<int>();

                        player.livestats.SpokenByHero.Add(1);
                        player.livestats.SpokenByHero.Add(3);
                        player.livestats.SpokenByHero.Add(5);
                        player.livestats.SpokenByHero.Add(8);
                        
                        player.livestats.SpokenByHero.Add(11);
                        player.livestats.cutscenelocation = CutSceneLocation.None;
                        player.livestats.premiumintro = true;
                        Played = true;
                        // Moves on to the second intro, which the next call plays; once both have
                        // played, this branch sets nothing and returns false.
                        LastCutSceneFromProgress++;
                    }
                    else if (LastCutSceneFromProgress == 1)
                    {
                        player.livestats.FlipBuddy = true;
                        player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { "Back for another run!~Back to Save the world!~I knew you would do it!", "what are you talking about! I almost died!", "But you didn't, why do you think that was?~Seems I was right about you.", "What doesn't kill you, makes you stronger!~So go back in there, and get stronger!", "Or die!", "I suspect that it's impossible for these monsters to actually kill you.", "Anyway get in there, and slay some monsters!" });

                        player.livestats.SpokenByHero = new System.Collections.Generic.List<int>();

                        player.livestats.SpokenByHero.Add(1);
                        player.livestats.SpokenByHero.Add(4);

                        player.livestats.premiumintro = true;

                        Played = true;
                        LastCutSceneFromProgress++;
                    }

                }
            }
            else
            {
                switch (dungeon)
                {
                    case DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower:
                        {
                            // Reputation scenes compare with less-than rather than equality, so a
                            // level skipped by a big reputation jump still plays on a later call.
                            if (Reputation >= 3 && LastCutSceneFromRep < 3)
                            {
                                LastCutSceneFromRep = 3;
                                
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(675), GalvoVio.Localization.Localization.GetText(676)});

                                return true;
                            }

                            if (Reputation >= 4 && LastCutSceneFromRep < 4)
                            {
                                
                                LastCutSceneFromRep = 4;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] {GalvoVio.Localization.Localization.GetText(677),GalvoVio.Localization.Localization.GetText(678), GalvoVio.Localization.Localization.GetText(679), GalvoVio.Localization.Localization.GetText(680)});

                                return true;
                            }

                            // Plays only below reputation 5 and when the next fight is the boss.
                            // Because it sets LastCutSceneFromProgress, it plays at most once for
                            // this tower.
                            if (Reputation < 5 && player.livestats.DoBoss && LastCutSceneFromProgress < 1)
                            {
                                LastCutSceneFromProgress = 1;
                                // if its the boss and hes never beat the boss
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(681), GalvoVio.Localization.Localization.GetText(682)});
                                
                                return true;
                            }

                            if (Reputation >= 6 && LastCutSceneFromRep < 6)
                            {
                                LastCutSceneFromRep = 6;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(683), GalvoVio.Localization.Localization.GetText(684)});

                                return true;
                            }

                            // The post office flag lives in player stats, not in this object.
                            // Whichever branch reaches it first, this one or the Under Garden one,
                            // plays the scene and sets the flag, and the other then skips it.
                            if (Reputation >= 6 && player.stats.PostOfficeUnlocked == false)
                            {
                                player.stats.PostOfficeUnlocked = true;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Mum, new string[] { GalvoVio.Localization.Localization.GetText(1143) , GalvoVio.Localization.Localization.GetText(1144), GalvoVio.Localization.Localization.GetText(1145), GalvoVio.Localization.Localization.GetText(1146)});

                                return true;
                            }

                            if (Reputation >= 7 && LastCutSceneFromRep < 7)
                            {
                                LastCutSceneFromRep = 7;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(685)});

                                return true;
                            }

                            if (Reputation >= 8 && LastCutSceneFromRep < 8)
                            {
                                LastCutSceneFromRep = 8;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(686)});

                                return true;
                            }

                            // Each gift rolls a random chance on every call that gets this far.
                            // The first has a 1 in 4 chance and needs TutorialsComplete[17] and
                            // reputation above 4. The next two have a 1 in 6 chance and need
                            // reputation above 6 and above 8. A failed roll just falls through, so
                            // a gift may take several calls.
                            if (CardGift == 0 && Game1.Rnd.Next(0, 4) == 0 && PStats.TutorialsComplete[17] && Reputation > 4)
                            {
                                CardGift = 1;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(687)});
                                
                                player.livestats.AddSC(DecksAndDungeons.Cards.CardType.CommonNet, DecksAndDungeons.Cards.CardType.CommonSpear);
                                return true;
                            }

                            if (CardGift == 1 && Game1.Rnd.Next(0, 6) == 0 && Reputation > 6)
                            {
                                CardGift = 2;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] {GalvoVio.Localization.Localization.GetText(688), GalvoVio.Localization.Localization.GetText(689), GalvoVio.Localization.Localization.GetText(690),GalvoVio.Localization.Localization.GetText(691)});
                                
                                player.livestats.AddSC(DecksAndDungeons.Cards.CardType.CommonSword, DecksAndDungeons.Cards.CardType.CommonAxe);
                                return true;
                            }

                            if (CardGift == 2 && Game1.Rnd.Next(0, 6) == 0 && Reputation > 8)
                            {
                                CardGift = 3;
                                player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(692), GalvoVio.Localization.Localization.GetText(693), GalvoVio.Localization.Localization.GetText(694), GalvoVio.Localization.Localization.GetText(695),GalvoVio.Localization.Localization.GetText(696),GalvoVio.Localization.Localization.GetText(697)});

                                player.livestats.AddSC(DecksAndDungeons.Cards.CardType.CommonPotion, DecksAndDungeons.Cards.CardType.CommonAntidote);
                                return true;
                            }

                            // New-floor scenes are skipped on boss runs, and each one needs the
                            // previous one played. With MaxFloors 9 and none played yet,
                            // successive calls play the scenes for 4, 5, 6 and 8 and then stop
                            // before the one for 10.
                            if (player.livestats.DoBoss == false)
                            {
                                int MaxFloors = DecksAndDungeons.DungeonGen.Styles.TowerStyles.GetMaxTowersTowerOne(Reputation);

                                // I want the new floor stuff unlocked to be checked often, other wise when the player wa
                                // interupted when a new floor is unlocked he would never get the opportunity to see the new floor.

                                if (MaxFloors > 4 && LastFLoorUnlockedCutSCene == 0)
                                {
                                    LastFLoorUnlockedCutSCene = 1;

                                    // ForceStyle is set to the threshold floor of each scene: 4
                                    // here, then 5, 6, 8 and 10.
                                    player.livestats.ForceStyle = 4;
                                    player.livestats.cutscenelocation = CutSceneLocation.NewFloor;

                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Gonky, new string[] { GalvoVio.Localization.Localization.GetText(1147), GalvoVio.Localization.Localization.GetText(1148), GalvoVio.Localization.Localization.GetText(1149)});

                                    return true;
                                }

                                if (MaxFloors > 5 && LastFLoorUnlockedCutSCene == 1)
                                {
                                    LastFLoorUnlockedCutSCene = 2;

                                    player.livestats.ForceStyle = 5;
                                    player.livestats.cutscenelocation = CutSceneLocation.NewFloor;
                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Gonky, new string[] { GalvoVio.Localization.Localization.GetText(1150), GalvoVio.Localization.Localization.GetText(1151), GalvoVio.Localization.Localization.GetText(1152), GalvoVio.Localization.Localization.GetText(1153)});

                                    return true;
                                }

                                if (MaxFloors > 6 && LastFLoorUnlockedCutSCene == 2)
                                {
                                    LastFLoorUnlockedCutSCene = 3;

                                    player.livestats.ForceStyle = 6;
                                    player.livestats.cutscenelocation = CutSceneLocation.NewFloor;
                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Gonky, new string[] { GalvoVio.Localization.Localization.GetText(1154), GalvoVio.Localization.Localization.GetText(1155), GalvoVio.Localization.Localization.GetText(1156), GalvoVio.Localization.Localization.GetText(1157)});

                                    return true;
                                }

                                if (MaxFloors > 8 && LastFLoorUnlockedCutSCene == 3)
                                {
                                    LastFLoorUnlockedCutSCene = 4;

                                    player.livestats.ForceStyle = 8;
                                    player.livestats.cutscenelocation = CutSceneLocation.NewFloor;
                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Gonky, new string[] { GalvoVio.Localization.Localization.GetText(1158), GalvoVio.Localization.Localization.GetText(1159), GalvoVio.Localization.Localization.GetText(1160), GalvoVio.Localization.Localization.GetText(1161),GalvoVio.Localization.Localization.GetText(1162),GalvoVio.Localization.Localization.GetText(1163),GalvoVio.Localization.Localization.GetText(1164)});

                                    return true;
                                }

                                if (MaxFloors > 10 && LastFLoorUnlockedCutSCene == 4)
                                {
                                    LastFLoorUnlockedCutSCene = 5;

                                    player.livestats.ForceStyle = 10;
                                    player.livestats.cutscenelocation = CutSceneLocation.NewFloor;
                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Gonky, new string[] { GalvoVio.Localization.Localization.GetText(1165), GalvoVio.Localization.Localization.GetText(1166), GalvoVio.Localization.Localization.GetText(1167), GalvoVio.Localization.Localization.GetText(1168), GalvoVio.Localization.Localization.GetText(1169), GalvoVio.Localization.Localization.GetText(1170) });

                                    return true;
                                }
                            }

                            break;
                        }
                    // Plays the first scene once. After that, each call repeats the one-line
                    // reminder until the selected pet's enemy data has the Forest element. The
                    // counter then becomes 2 and the post office check is reached in the same
                    // call. With no selected pet the counter stays at 1 and the post office check
                    // is reached directly.
                    case DecksAndDungeons.DungeonTiles.DungeonName._02_TheUnderGarden:


                           
                        if (LastCutSceneFromProgress == 0)
                        {
                            LastCutSceneFromProgress = 1;
                            player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(928), GalvoVio.Localization.Localization.GetText(929), GalvoVio.Localization.Localization.GetText(930), GalvoVio.Localization.Localization.GetText(931) });

                            return true;
                        }
                        if (LastCutSceneFromProgress == 1)
                        {

                            if (player.petmonsters.GetSelectedPetMonster_MonsterPet(-1) != null)
                            {


                                if (DecksAndDungeons.GData.EnmyDta.GetEnemy(player.petmonsters.GetSelectedPetMonster_MonsterPet(-1).monster).Element == ElementType.Forest)
                                {
                                    LastCutSceneFromProgress = 2;
                                }
                                else
                                {
                                    player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(932) });

                                    return true;
                                }
                            }
                        }
                        if (player.stats.PostOfficeUnlocked == false)
                        {
                            player.stats.PostOfficeUnlocked = true;
                            player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.Mum, new string[] { GalvoVio.Localization.Localization.GetText(1143), GalvoVio.Localization.Localization.GetText(1144), GalvoVio.Localization.Localization.GetText(1145), GalvoVio.Localization.Localization.GetText(1146) });

                            return true;
                        }
                        break;
                    // These dungeons have no scenes of their own and fall through to the shared
                    // checks below.
                    case DecksAndDungeons.DungeonTiles.DungeonName._03_TheFrozenCollapse:

                        break;
                    case DecksAndDungeons.DungeonTiles.DungeonName._04_AridTower:
                        break;
                    case DecksAndDungeons.DungeonTiles.DungeonName._05_TheTowerOfForesight:
                        break;
                }

                // Reached for any dungeon outside the premium branch when no case above returned.
                if (PlayerLiveStats.GameMode == GameType.Normal)
                {
                    if (DebugFlags.HasSafety)
                    {

                        // Uses one more than the Impossible Tower reputation. The scene needs more
                        // than 0 deaths for values 5 to 9, more than 1 for 10 to 14 and more than
                        // 2 for 15 to 19. Values outside 5 to 19 never trigger it. For example,
                        // reputation 6 gives 7, so one death is enough.
                        int Test = player.stats.GetReputationLevel(true, DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower) + 1;

                        bool NRG = false;

                        if (Test < 10 && Test > 4)
                        {
                            if (player.stats.Died > 0)
                            {
                                NRG = true;
                            }
                        }
                        else if (Test < 15 && Test > 9)
                        {
                            if (player.stats.Died > 1)
                            {
                                NRG = true;
                            }
                        }
                        else if (Test < 20 && Test > 14)
                        {
                            if (player.stats.Died > 2)
                            {
                                NRG = true;
                            }
                        }

                        // Checks the globally selected dungeon rather than the dungeon argument,
                        // so it depends only on which tower the player picked.
                        if (GameFlags.SelectedDungeon == DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower & NRG)
                        {
                            player.livestats.SetCutSceneData(DecksAndDungeons.Characters.CharacterType.OldAdventurer, new string[] { GalvoVio.Localization.Localization.GetText(1175), GalvoVio.Localization.Localization.GetText(1176) });

                            // No counter records this scene, so it is offered again on every call
                            // while the conditions hold.
                            player.livestats.NRGCutScene = true;
                            player.livestats.cutscenelocation = CutSceneLocation.None;

                            return true;
                        }
                    }
                }
                    
                // Outside premium builds with rogue mode, each call that gets here with Impossible
                // Tower reputation above 4 advances CHallengeLevelIndex. Once the index exceeds 4,
                // the next such call resets it to 0 and starts the challenge intro. Starting from
                // 0, the intro therefore comes on every sixth such call.
                if (DebugFlags.HasChallenges)
                {
                    if (!DebugFlags.IsPremiumPCVersion || !DebugFlags.HasRogueMode)// if they dont have the acess to the challenge, this challenge will be stuck forever
                    {
                        if (player.stats.GetReputationLevel(false, DecksAndDungeons.DungeonTiles.DungeonName._01_TheImpossibleTower) > 4)
                        {


                            if (player.stats.CHallengeLevelIndex > 4)
                            {
                                player.stats.CHallengeLevelIndex = 0;
                                player.livestats.ChallengeLevel = true;
                                player.livestats.cutscenelocation = CutSceneLocation.CHallengeIntro;
                                // Returns true without calling SetCutSceneData; ChallengeLevel and
                                // the CHallengeIntro location carry the request instead.
                                return true;
                            }
                            else
                            {
                                player.stats.CHallengeLevelIndex++;
                            }
                        }


                    }
                }

            }
                   
            // Only the premium branch sets Played. Every other scene returns true directly, so
            // outside premium builds this is always false here.
            return Played;
            
        }

        private void Create()
        {
        
        }


        /// <summary>
        /// Reads fields in the order SaveTowerProgress writes them. Saves at or below a version
        /// threshold lack the later fields, which keep their defaults. For example, a version 20
        /// save reads both flags, both scene counters and CardGift. LastFLoorUnlockedCutSCene and
        /// RogueFloorProgress stay 0.
        /// </summary>
        public TowerProgress(GalvoVio.Reader reader, int VersionNumberForLoad)
        {
            reader.ReadBool("d", ref IsUnlocked);

            if (VersionNumberForLoad > 5)
            {
                reader.ReadBool("d", ref HasShownIntro);
            }

            if (VersionNumberForLoad > 11)
            {
                reader.ReadInt("d", ref LastCutSceneFromRep);
                reader.ReadInt("d", ref LastCutSceneFromProgress);
            }
           
            if (VersionNumberForLoad > 16)
            {
                reader.ReadInt("d", ref CardGift);
            }

            if (VersionNumberForLoad > 40)
            {
                reader.ReadInt("d", ref LastFLoorUnlockedCutSCene);
            }

            if (  VersionNumberForLoad > 60)
            {
                reader.ReadInt("d", ref RogueFloorProgress);
            }    

        }

        /// <summary>
        /// Always writes every field, in the order the load constructor reads them for saves above
        /// version 60. A new field has to be appended both here and at the end of that constructor,
        /// behind its own version check.
        /// </summary>
        public void SaveTowerProgress(GalvoVio.Writer writer)
        {
            
            writer.WriteBool("d", IsUnlocked);

            writer.WriteBool("d", HasShownIntro);

            writer.WriteInt("d", LastCutSceneFromRep);
            writer.WriteInt("d", LastCutSceneFromProgress);

            writer.WriteInt("d", CardGift);

            writer.WriteInt("d", LastFLoorUnlockedCutSCene);

            writer.WriteInt("d", RogueFloorProgress);
        }
    }
}
