/*
 * Decides how many enemies a room gets and which enemies they are. SetWave produces a count and a
 * TargetPeak. GetWave takes a count and TargetPeak of that kind and turns them into a list of
 * enemy definitions. It sends PVP, tracker, tutorial-override and boss rooms to their own sources;
 * boss rooms use BossLevel. Other rooms get a weighted random draw whose weights
 * AdjustEnemiesForThreat can lower. The two calls share the player's SPWAV flag and the
 * PStats.TutorialsComplete flags, so SetWave has to run before GetWave for the same room for the
 * scripted Destruktor wave to appear.
 */
using DecksAndDungeons.GamePlay.BossData;
using DecksAndDungeons.GData;
using DecksAndDungeons.PlayerDir;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DecksAndDungeons.GamePlay.Characters.Enemies
{
    using Characters = global::DecksAndDungeons.Characters;

    /// <summary>
    /// Holds only static helpers and keeps no state of its own; everything it reads or changes
    /// lives on the Player, PStats, MapScreen.MapSeedData or the global mode flags.
    /// </summary>
    class WaveBuilder
    {

        /// <summary>
        /// Works out the wave size and a threat offset for one room through the out parameters.
        /// Special modes return early with TargetPeak 0. Otherwise the size comes from a skill
        /// value, from 0 to 9 in the switch, drawn with SeededRandom. ForceSkillOnSim replaces that
        /// skill when it is 0 or more.
        /// </summary>
        static internal void SetWave(Player player, Random SeededRandom, out int TotalEnemiesInWave, out int TargetPeak, int RoomIndex, int ForceSkillOnSim = -1)
        {
            // Cleared on every call, so a Destruktor roll below only ever applies to the very next
            // GetWave.
            player.livestats.SPWAV = false;
            // Boss rooms take their enemies from BossLevel, so no count is drawn here.
            if (player.livestats.DoBoss)
            {
                TargetPeak = 0;
                // Six matches the six entries that each fixed boss group in BossLevel adds.
                TotalEnemiesInWave = 6;
                return;
            }

            // In PVP test mode the count is the number of monsters placed in this room of the
            // temporary layout. GetWave's PVPTest branch builds the same list from the same
            // monsters.
            if (PlayerLiveStats.GameMode == GameType.PVPTest)
            {
                TotalEnemiesInWave = player.pvpstuff.temp_Cstate.GetEnemiesInThisRoom(RoomIndex).Count;
                TargetPeak = 0;
                return;
            }
            // In PVP the count comes from the opponent's layout for this room index, in the same
            // way.
            if (PlayerLiveStats.GameMode == GameType.PVP)
            {
                TotalEnemiesInWave = player.pvpstuff.OpponentCState.GetEnemiesInThisRoom(RoomIndex).Count;
                TargetPeak = 0;
                return;
            }


            if (PlayerLiveStats.IsDoingTracker)
            {
                // Next's upper bound is exclusive, so this gives 3 to 5. It draws from the shared
                // Game1.Rnd rather than SeededRandom, so tracker counts do not follow the seed.
                TotalEnemiesInWave = Game1.Rnd.Next(3, 6);
                // A large den replaces the count with 7 to 14.
                if (player.trackerinfo.trackingthisden == PlayerDir.Tracker.DenSize.Large)
                    TotalEnemiesInWave = Game1.Rnd.Next(7, 15);
                TargetPeak = 0;
                return;
            }

            if (PlayerLiveStats.IsDailyEvent)
            {
                // Daily events draw 5 to 24 from the seeded generator, so the same seed gives the
                // same sizes.
                TotalEnemiesInWave = SeededRandom.Next(5, 25);
                TargetPeak = 0;
                return;
            }


            bool isperfect = false;
            // The skill value picks a case in the switch further down. The isperfect flag it
            // returns is not read in this method.
            int generatedBasedOnSkillLevelSID = player.stats.GetTrueSkill(false, GameFlags.SelectedDungeon, out isperfect, player.livestats.AutoPlay);
            // On a premium build with rogue mode, in a normal game with a map layout loaded, the
            // map's threat value replaces the player's skill.
            if (MapScreen.MapSeedData.CurrentLayout != null && DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal)
                generatedBasedOnSkillLevelSID = MapScreen.MapSeedData.GetThreat();

            // Defaults for when no later step assigns a value, for example a skill outside 0 to 9.
            TotalEnemiesInWave = 1;
            TargetPeak = 0;

          
            // Scripted early waves are unlocked once flag 17 is set. The first unset flag out of
            // 18, 19 and 20 gives 1, 2 or 3 enemies. Nothing here returns, so the switch below
            // reassigns the count for skills 0 to 9. GetWave's matching scripted branches build
            // their fixed waves without reading the count.
            if (PStats.TutorialsComplete[17])
            {
                if (!PStats.TutorialsComplete[18])
                {
                    TotalEnemiesInWave = 1;
                    TargetPeak = 0;
                }
                else if (!PStats.TutorialsComplete[19])
                {
                    TotalEnemiesInWave = 2;
                    TargetPeak = 0;
                }
                else if (!PStats.TutorialsComplete[20])
                {
                    TotalEnemiesInWave = 3;
                    TargetPeak = 0;
                }
                else if (!PStats.TutorialsComplete[9] && player.livestats.GetCanThisEnemySpawnHere(player, Characters.CharacterType.Triclops))
                {

                    // Pairs with GetWave's single-Triclops branch, which sets flag 9 once it is
                    // built.
                    TotalEnemiesInWave = 1;
                    TargetPeak = 0;
                }
                else if (!PStats.TutorialsComplete[10] && player.livestats.GetCanThisEnemySpawnHere(player, Characters.CharacterType.Destruktor))
                {
                    if (Game1.Rnd.Next(0, 5) == 0)
                    {
                        player.livestats.SPWAV = true;
                        TotalEnemiesInWave = 1;
                        TargetPeak = 0;
                    }

                }
            }
            // A tutorial layout can set the count through the ref argument. When it does, that
            // count and the current TargetPeak are final.
            if (TutorialMapLayouts.OverrideEnemyCount(ref TotalEnemiesInWave, player))
                return;

            // Applied after the rogue threat, so a forced skill wins over both the player's skill
            // and the map threat.
            if (ForceSkillOnSim > -1)
                generatedBasedOnSkillLevelSID = ForceSkillOnSim;

            // Before the first won battle every room has one enemy and TargetPeak stays 0,
            // whatever the skill.
            if (player.stats.BattlesWon == 0)
                TotalEnemiesInWave = 1;
            else
            switch (generatedBasedOnSkillLevelSID)
            {
                // Upper bounds are exclusive, so case 0 always gives 1 and case 3 gives 1 to 4.
                // TargetPeak rises from -6 at skill 0 to 0 from skill 7 up. GetWave hands it to
                // AdjustEnemiesForThreat, where a more negative value pushes down high-RepLock
                // enemies more softly.
                case 0: TotalEnemiesInWave = SeededRandom.Next(1, 2); TargetPeak = -6; break;
                case 1: TotalEnemiesInWave = SeededRandom.Next(1, 4); TargetPeak = -5; break;
                case 2: TotalEnemiesInWave = SeededRandom.Next(2, 4); TargetPeak = -5; break;
                case 3: TotalEnemiesInWave = SeededRandom.Next(1, 5); TargetPeak = -4; break;
                case 4: TotalEnemiesInWave = SeededRandom.Next(2, 5); TargetPeak = -3; break;
                case 5: TotalEnemiesInWave = SeededRandom.Next(3, 6); TargetPeak = -2; break;
                case 6: TotalEnemiesInWave = SeededRandom.Next(3, 7); TargetPeak = -1; break;
                case 7: TotalEnemiesInWave = SeededRandom.Next(4, 8); TargetPeak = 0; break;
                case 8: TotalEnemiesInWave = SeededRandom.Next(4, 9); TargetPeak = 0; break;
                // Skill 9 gives 5 to 9 enemies. Any skill above 9 skips the switch and keeps the
                // values set earlier.
                case 9: TotalEnemiesInWave = SeededRandom.Next(5, 10); TargetPeak = 0; break;
            }
            if (MapScreen.MapSeedData.CurrentLayout != null && DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal)
                MapScreen.MapSeedData.CheckMobRoom(ref TotalEnemiesInWave);

        }

        /// <summary>
        /// Returns the boss wave. Rogue mode on a premium build takes its bosses from
        /// SpecialBosses. Otherwise the wave is a fixed group of six (three types, two of each)
        /// chosen by dungeon and reputation level in steps of five. Passing ForceThisBoss from 0 to
        /// 29 picks one group directly.
        /// </summary>
        static internal List<Enmy> BossLevel(Player player, int ForceThisBoss = -1)
        {
            List<Enmy> enemies = new List<Enmy>();

            int generatedBasedOnSkillLevelREP = player.stats.GetReputationLevel(false, GameFlags.SelectedDungeon);
            if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.IsDoingTracker == false)
                generatedBasedOnSkillLevelREP = MapScreen.MapSeedData.CurrentFloor * 5;

            // Creates the enemy data holder on the player if it is missing. The lists below read
            // from the static EnmyDta.enmys table.
            if (player.livestats.enmydata == null)
                player.livestats.enmydata = new EnmyDta();


            // The rogue setup fills the list through the ref argument, and ForceThisBoss plays no
            // part in it.
            if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                BossData.SpecialBosses.SetUpWave(ref enemies);
            else
            {

                //THE IMPOSSIBLE TOWER
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 5 && ForceThisBoss == -1 || ForceThisBoss == 0)
                {
                    // && binds tighter than ||, so this group is used when the dungeon matches
                    // with reputation below 5 and nothing forced, or when ForceThisBoss is 0 in
                    // any dungeon. Each later branch follows the same pattern with the next bound
                    // (10, 15, 20, 25, 30) and the next forced index. A forced index is tested
                    // only in its own branch, so it always reaches that group.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Brazier]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Brazier]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Archer]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Archer]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Caster]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_First_Caster]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 10 && ForceThisBoss == -1 || ForceThisBoss == 1)
                {
                    // Example: The Impossible Tower at reputation 7 fails the below-5 test and
                    // stops here at below 10.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Triclops]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Triclops]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Riposte]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Riposte]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Concentrate]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Second_Concentrate]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 15 && ForceThisBoss == -1 || ForceThisBoss == 2)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_Queen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_Queen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_King]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_King]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_Thief]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Third_Thief]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 20 && ForceThisBoss == -1 || ForceThisBoss == 3) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Pyro]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Pyro]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Ozom]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Ozom]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Regular]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fourth_Regular]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 25 && ForceThisBoss == -1 || ForceThisBoss == 4)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero1]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero1]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero2]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero2]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero3]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fifth_Hero3]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower && generatedBasedOnSkillLevelREP < 30 && ForceThisBoss == -1 || ForceThisBoss == 5)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final1]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final1]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final2]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final2]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final3]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Sixth_Final3]);
                }

                //LET WRITE BOSSES FOR GARDEN
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 5 && ForceThisBoss == -1 || ForceThisBoss == 6)
                {
                    // The Under Garden groups answer to forced indices 6 to 11.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FirstThree]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 10 && ForceThisBoss == -1 || ForceThisBoss == 7)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_SecondTwo]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 15 && ForceThisBoss == -1 || ForceThisBoss == 8) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_ThirdThree]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 20 && ForceThisBoss == -1 || ForceThisBoss == 9) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_FourthTwo]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 25 && ForceThisBoss == -1 || ForceThisBoss == 10) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLFifthThree]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden && generatedBasedOnSkillLevelREP < 30 && ForceThisBoss == -1 || ForceThisBoss == 11) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthOne]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthTwo]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthThree]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_UG_RLSixthThree]);
                }

                //LET WRITE BOSSES FOR ICE HAVEN
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 5 && ForceThisBoss == -1 || ForceThisBoss == 12) 
                {
                    // The Frozen Collapse groups answer to forced indices 12 to 17.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Three]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Three]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 10 && ForceThisBoss == -1 || ForceThisBoss == 13)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Six]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Six]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 15 && ForceThisBoss == -1 || ForceThisBoss == 14)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Nine]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Nine]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 20 && ForceThisBoss == -1 || ForceThisBoss == 15)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Twelve]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Twelve]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 25 && ForceThisBoss == -1 || ForceThisBoss == 16)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Fifteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Fifteen]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse && generatedBasedOnSkillLevelREP < 30 && ForceThisBoss == -1 || ForceThisBoss == 17)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eighteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Glacier_Eighteen]);
                }

                //LET WRITE BOSSES FOR DESERT TOWER
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 5 && ForceThisBoss == -1 || ForceThisBoss == 18)
                {
                    // The Arid Tower groups answer to forced indices 18 to 23.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Three]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Three]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 10 && ForceThisBoss == -1 || ForceThisBoss == 19)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Six]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Six]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 15 && ForceThisBoss == -1 || ForceThisBoss == 20)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Nine]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Nine]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 20 && ForceThisBoss == -1 || ForceThisBoss == 21)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Twelve]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Twelve]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 25 && ForceThisBoss == -1 || ForceThisBoss == 22)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Fifteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Fifteen]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower && generatedBasedOnSkillLevelREP < 30 && ForceThisBoss == -1 || ForceThisBoss == 23) 
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eighteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Arid_Eighteen]);
                }

                //LET WRITE BOSSES FOR THE TOWERO FO FORESIGHT
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 5 && ForceThisBoss == -1 || ForceThisBoss == 24)
                {
                    // The Tower of Foresight groups answer to forced indices 24 to 29.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_One]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Two]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Three]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Three]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 10 && ForceThisBoss == -1 || ForceThisBoss == 25)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Four]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Five]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Six]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Six]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 15 && ForceThisBoss == -1 || ForceThisBoss == 26)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Seven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eight]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Nine]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Nine]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 20 && ForceThisBoss == -1 || ForceThisBoss == 27)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Ten]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eleven]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Twelve]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Twelve]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 25 && ForceThisBoss == -1 || ForceThisBoss == 28)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Thirteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Fourteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Fifteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Fifteen]);
                }
                else if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._05_TheTowerOfForesight && generatedBasedOnSkillLevelREP < 30 && ForceThisBoss == -1 || ForceThisBoss == 29)
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Sixteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Seventeen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eighteen]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.G_Fore_Eighteen]);
                }
                else //DEFAULT BOSSES
                {
                    // Used for reputation 30 or more, for any other dungeon, and for a
                    // ForceThisBoss outside 0 to 29 other than -1. It expects at least two
                    // available enemies.
                    List<Enmy> available = player.livestats.GetAvailableEnemies(GameFlags.SelectedDungeon, player);
                    // Takes the last available enemy four times and the one before it twice, six
                    // in all, like the fixed groups.
                    enemies.Add(available[available.Count - 1]);
                    enemies.Add(available[available.Count - 1]);
                    enemies.Add(available[available.Count - 1]);
                    enemies.Add(available[available.Count - 1]);
                    enemies.Add(available[available.Count - 2]);
                    enemies.Add(available[available.Count - 2]);
                }
            }

          
            // In the fixed branches the same table entry is added more than once.
            return enemies;
        }

        /// <summary>
        /// Builds the enemy list for one room. PVP and tracker rooms, tutorial overrides, bosses
        /// and scripted tutorial waves return early. Any other room draws TotalEnemiesInWave
        /// enemies at random, each enemy weighted by its rarity.
        /// </summary>
        static internal List<Enmy> GetWave(Player player, Random SeededRandom, int TotalEnemiesInWave, int TargetPeak, PlayerDir.PVP.CStatus pvpdata = null, int ThisRoom = 0)
        {

            List<Enmy> enemies = new List<Enmy>();
            // Called on every build before any enemy is read from EnmyDta.enmys.
            EnmyDta.LoadEnemyData();


            // A supplied PVP state takes priority over every mode check and gives the stored wave
            // for ThisRoom.
            if (pvpdata != null)
            {
                enemies = pvpdata.GetWave(ThisRoom);
                TotalEnemiesInWave = enemies.Count;
                return enemies;
            }


            // Keeps only the opponent's monsters whose RoomIndex equals ThisRoom. With ThisRoom
            // left at 0 that is the first room's monsters.
            if (PlayerLiveStats.GameMode == GameType.PVP)
            {
                for (int i = 0; i < player.pvpstuff.OpponentCState.monsters.Count; i++)
                {
                    if (player.pvpstuff.OpponentCState.monsters[i].RoomIndex == ThisRoom)
                    {
                        // The monster's character value, cast to int, is the index into the enemy
                        // table.
                        enemies.Add(EnmyDta.enmys[(int)player.pvpstuff.OpponentCState.monsters[i].character]);
                    }
                }
                TotalEnemiesInWave = enemies.Count;
                return enemies;
            }

            // Same filter as the PVP branch, but over the temporary test layout.
            if (PlayerLiveStats.GameMode == GameType.PVPTest)
            {
                for (int i = 0; i < player.pvpstuff.temp_Cstate.monsters.Count; i++)
                {
                    if (player.pvpstuff.temp_Cstate.monsters[i].RoomIndex == ThisRoom)
                    {
                        enemies.Add(EnmyDta.enmys[(int)player.pvpstuff.temp_Cstate.monsters[i].character]);
                    }
                }
                TotalEnemiesInWave = enemies.Count;
                return enemies;
            }

            // Adds one tracked monster per slot of the count SetWave drew in its tracker branch.
            if (PlayerLiveStats.IsDoingTracker)
            {
                for (int i = 0; i < TotalEnemiesInWave; i++)
                {
                    enemies.Add(EnmyDta.enmys[(int)player.trackerinfo.GetTrackedMonster()]);
                }
                return enemies;
            }


            // A tutorial layout that overrides the wave supplies the whole list.
            if (TutorialMapLayouts.WillOverrideEnemyWave())
                return TutorialMapLayouts.GetOverrideEnemyWave(player);


            // Checked after the PVP, tracker and tutorial-override branches, so those rooms never
            // reach BossLevel.
            if (player.livestats.DoBoss)
            {
                return BossLevel(player);
            }


            // Each scripted wave marks its flag as soon as it is built, so each one is handed out
            // only once. The next call moves on to the next stage.
            if (PStats.TutorialsComplete[17])
            {
                if (!PStats.TutorialsComplete[18])
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.GuardSkell]);
                    // Setting flag 18 here is what moves SetWave on to its two-enemy stage on the
                    // next room.
                    PStats.TutorialsComplete[18] = true;
                    return enemies;
                }
                else if(!PStats.TutorialsComplete[19])
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.GuardSkell]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.Koplig]);
                    
                    PStats.TutorialsComplete[19] = true;
                    return enemies;
                }
                else if (!PStats.TutorialsComplete[20])
                {
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.GuardSkell]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.Koplig]);
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.Koplig]);
                    
                    PStats.TutorialsComplete[20] = true;
                    return enemies;
                } 
                else if (!PStats.TutorialsComplete[9] && player.livestats.GetCanThisEnemySpawnHere(player, Characters.CharacterType.Triclops))
                {
                    
                    // GetCanThisEnemySpawnHere has to allow a Triclops in this location, as it
                    // does in SetWave, or the scripted wave is skipped.
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.Triclops]);
                    PStats.TutorialsComplete[9] = true;
                    
                    return enemies;
                }
                else if (!PStats.TutorialsComplete[10] && player.livestats.GetCanThisEnemySpawnHere(player, Characters.CharacterType.Destruktor) && player.livestats.SPWAV)
                {
                    // SPWAV is cleared as soon as it is used, and flag 10 is set, so the scripted
                    // Destruktor appears once.
                    player.livestats.SPWAV = false;
                    
                    enemies.Add(EnmyDta.enmys[(int)Characters.CharacterType.Destruktor]);
                    PStats.TutorialsComplete[10] = true;
                    
                    return enemies;
                }
            }
            

            // The pool of enemies this dungeon offers the player. Each entry becomes one weighted
            // candidate below.
            List<Enmy> allenemies = player.livestats.GetAvailableEnemies(GameFlags.SelectedDungeon, player);

            bool isperfect = false;
            int generatedBasedOnSkillLevelInt = player.stats.GetTrueSkill(false, GameFlags.SelectedDungeon, out isperfect, player.livestats.AutoPlay);
            // The player level goes into each EnemyRandomPair together with the skill value.
            int PlayerSkill_I = player.stats.GetPlayerLevel(false);



            // Candidates that have a rarity weight which the threat step may lower and the draw
            // reads.
            List<EnemyRandomPair> randomenemies = new List<EnemyRandomPair>();

            // Easy mode takes effect only above 2 and subtracts its full value. Example: skill 4
            // with easy mode 3 becomes 1; skill 2 with easy mode 5 clamps to 0.
            if (player.livestats.SecretEasyMode > 2)
            {
                generatedBasedOnSkillLevelInt -= player.livestats.SecretEasyMode;
                if (generatedBasedOnSkillLevelInt < 0)
                    generatedBasedOnSkillLevelInt = 0;
            }

            bool DoRogueMapScaling = false;
            // Premium rogue runs in normal non-tracker games replace the skill with the map
            // threat. This replaces the easy-mode result above, and it also skips the threat step
            // below.
            if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && !PlayerLiveStats.IsDoingTracker && PlayerLiveStats.GameMode == GameType.Normal)
            {
                DoRogueMapScaling = true;
                generatedBasedOnSkillLevelInt = MapScreen.MapSeedData.GetThreat();
               
            }

            
            for (int i = 0; i < allenemies.Count; i++) //builds a list of all enemies based on rarity and makes a lsit of them
            {
                EnemyRandomPair e = new EnemyRandomPair(allenemies[i], generatedBasedOnSkillLevelInt, PlayerSkill_I);
                // Enemies that the pair flags as BlockAdd get no weight and can't be drawn.
                if (!e.BlockAdd)
                    randomenemies.Add(e);
            }



            // On builds without the premium flag, a player whose reputation in The Impossible
            // Tower is below 10 gets smaller waves. The check is on that dungeon whichever one is
            // selected.
            if (player.stats.GetReputationLevel(true, DungeonTiles.DungeonName._01_TheImpossibleTower) < 10 && !DebugFlags.IsPremiumPCVersion)
                if (TotalEnemiesInWave > 2 && SeededRandom.Next(0, 3) > 0)
                {
                    // The shortening applies on a roll of 1 or 2 out of 0 to 2, a two-in-three
                    // chance. Example: 7 becomes (5/2)+2 = 4 and 3 becomes (1/2)+2 = 2. Because of
                    // the &&, the seeded generator is drawn only when the count is above 2, which
                    // keeps later seeded draws aligned.
                    TotalEnemiesInWave = ((TotalEnemiesInWave - 2) / 2) + 2;//scale back some of the waves
                }

            // Rogue scaling sets enemy strength through the map threat, so the rarity weights are
            // left as they are.
            if (!DoRogueMapScaling) //stops any scaling from being messed up, Enemies are determined a different way
                AdjustEnemiesForThreat(player, TargetPeak, randomenemies);

            


            // The sum of all weights, which sets the range of each draw.
            int totalrarity = 0; for (int i = 0; i < randomenemies.Count; i++) { totalrarity += randomenemies[i].Rarity; }

            // Each slot draws a number from 0 up to the total minus one and walks the candidates,
            // subtracting weights until the remainder reaches 0 or less. Example with weights 3,
            // 5, 2 (total 10): draws 0 to 3 pick the first, 4 to 8 the second, and 9 the third.
            for (int i = 0; i < TotalEnemiesInWave; i++) //then selects enemies randomly based on this list
            {
                // With no candidates the total is 0. Next(0, 0) then returns 0, the inner loop has
                // nothing to walk, and that slot adds no enemy.
                int itemtoget = SeededRandom.Next(0, totalrarity);
                bool selectmade = false;
                for (int m = 0; m < randomenemies.Count; m++)
                {
                    if (!selectmade)
                    {
                        itemtoget -= randomenemies[m].Rarity;
                        // Once a pick is made, selectmade stops any later candidate being added
                        // for this slot, while the loop runs to the end.
                        if (itemtoget <= 0)
                        {
                            selectmade = true;
                            enemies.Add(randomenemies[m].enemy);

                        }
                    }
                }
            }


            // The list can be shorter than TotalEnemiesInWave only when there were no candidates
            // to draw from.
            return enemies;
        }

        /// <summary>
        /// Lowers the rarity weights, in place, of enemies whose RepLock is above what the player's
        /// reputation plus TargetPeak reaches. It then raises every weight below 1 to 1, so no
        /// candidate drops out of the draw.
        /// </summary>
        static void AdjustEnemiesForThreat(Player player, int TargetPeak, List<EnemyRandomPair> randomenemies)
        {
            // Example: reputation 10 with TargetPeak -4 gives 6, so an enemy with RepLock 7 lies
            // one step beyond it.
            int AdjustedTrueSkillForPeakValue = player.stats.GetReputationLevel(true, GameFlags.SelectedDungeon) + TargetPeak;

            // The loop goes back to front, but it only changes weights and never removes entries,
            // so the order has no effect on the result.
            for (int i = randomenemies.Count - 1; i > -1; i--)
            {
                // Since TargetPeak is never above 0, with a peak of 0 this touches every enemy
                // with RepLock 1 or more.
                if (randomenemies[i].enemy.RepLock > (TargetPeak))
                {
                    // When reputation plus TargetPeak is negative, enemies with RepLock 0 are left
                    // alone.
                    if ((AdjustedTrueSkillForPeakValue >= 0) || (randomenemies[i].enemy.RepLock != 0))
                    {
                        // Negative when the enemy's RepLock is higher than the adjusted
                        // reputation. A value of zero or more leaves the weight unchanged.
                        float TSD = (AdjustedTrueSkillForPeakValue - randomenemies[i].enemy.RepLock);



                        if (TSD < 0)
                        {
                            // TSD and TargetPeak are both negative here, so the ratio is positive
                            // and w falls below 1 as the enemy's RepLock rises past the peak.
                            // Example: TargetPeak -5, TSD -3 gives w = 1 - 0.6 = 0.4, and a rarity
                            // of 10 becomes (10 * 0.4) * 0.5 = 2. A shortfall larger than
                            // -TargetPeak, or a TargetPeak of 0, gives w = 0. Example: TargetPeak
                            // -5, TSD -6 gives w = 0.
                            float w = TargetPeak == 0 ? 0f : Math.Max(0f, 1f - (TSD / (float)TargetPeak));

                            // Example: TargetPeak -4 and TSD -1 give w = 0.75, so a weight of 8
                            // becomes (8 × 0.75) × 0.5 = 3. The cast to int drops any fraction.
                            randomenemies[i].Rarity = (int)((randomenemies[i].Rarity * w) * 0.5f);
                            // w is never negative, so the weight can only be negative here if it
                            // was negative already, and that raises an exception.
                            if (randomenemies[i].Rarity < 0) throw new Exception("kdf");
                        }
                    }

                }
                // Runs for every candidate, changed or not, so a weight scaled to 0 still keeps a
                // small chance in GetWave's draw.
                if (randomenemies[i].Rarity < 1)
                    randomenemies[i].Rarity = 1;
            }
        }
    }
}
