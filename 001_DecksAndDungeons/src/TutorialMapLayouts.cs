/*
 * Supplies tutorial battle setups. Methods come in pairs: a bool method says whether the current
 * tutorial replaces a value and a Get method returns the replacement. Decisions read
 * TutorialManager.ActiveTutorial, the completion flags in PlayerDir.PStats.TutorialsComplete, and
 * the static section and battle-room state of CatchAMonster. Positions are grid coordinates as
 * Vector2Int pairs, and each weapons section's enemy start table has one entry per enemy
 * GetOverrideEnemyWave adds for that section. The crate checks rewrite a tile passed by ref only
 * during early tutorials.
 */
using DecksAndDungeons;
using DecksAndDungeons.GData;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Characters;
using DecksAndDungeons.Tutorials.Special;
using GalvoVio;
using System;
using System.Collections.Generic;
using static System.Net.Mime.MediaTypeNames;

namespace DecksAndDungeons
{
    class TutorialMapLayouts
    {
        /// <summary>
        /// True for the four tutorials that lay out their own enemies: first room, weapons, pet
        /// monster and catching a pet.
        /// </summary>
        internal static bool OverRideEnemyStartLocation()
        {
           


            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                return true;
            }
            if(TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Index is the enemy's position in the wave. Checks run in order: before
        /// ClickNextAgainAndBattle is flagged complete every enemy gets (6,2); in the catching
        /// lesson every enemy gets (3,2); while weapons are unfinished the current section picks
        /// from its table; otherwise the fallback switch applies.
        /// </summary>
        internal static GalvoVio.Vector2Int GetEnemyStartLocation(int Index)
        {
           

            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.ClickNextAgainAndBattle])
            {
                return new GalvoVio.Vector2Int(6, 2);
            }
            if(TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                return new GalvoVio.Vector2Int(3,2 );
            }
 

          

            
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New])
            {
                // Example: in TeachAxe, index 4 returns (5,2); the seven entries match the seven
                // RatFromAbove enemies added for that section.
                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachAxe)
                {
                    switch (Index)
                    {
                        case 0:
                            return new GalvoVio.Vector2Int(2, 1);
                        case 1:
                            return new GalvoVio.Vector2Int(1, 2);
                        case 2:
                            return new GalvoVio.Vector2Int(2, 3);
                        case 3:
                            return new GalvoVio.Vector2Int(4, 1);
                        case 4:
                            return new GalvoVio.Vector2Int(5, 2);
                        case 5:
                            return new GalvoVio.Vector2Int(4, 3);
                        case 6:
                            return new GalvoVio.Vector2Int(3, 4);

                    }


                }else if (CatchAMonster.Thistutorialsection == ThisTutorialSection.Start)
                {
                    // Four entries, one for each Strop_ in the Start section's wave.
                    switch (Index)
                    {
                        case 0:
                            return new GalvoVio.Vector2Int(2, 3);
                        case 1:
                            return new GalvoVio.Vector2Int(3, 2);
                        case 2:
                            return new GalvoVio.Vector2Int(4, 3);
                        case 3:
                            return new GalvoVio.Vector2Int(3, 4);

                    }
                }else if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCommonSpear)
                {
                    // Eight entries for the eight rats in the spear section.
                    switch (Index)
                    {
                        case 0:
                            return new GalvoVio.Vector2Int(1, 1);
                        case 1:
                            return new GalvoVio.Vector2Int(2, 1);
                        case 2:
                            return new GalvoVio.Vector2Int(4, 2);
                        case 3:
                            return new GalvoVio.Vector2Int(5, 2);
                        case 4:
                            return new GalvoVio.Vector2Int(1, 3);
                        case 5:
                            return new GalvoVio.Vector2Int(2, 3);
                        case 6:
                            return new GalvoVio.Vector2Int(3, 3);
                        case 7:
                            return new GalvoVio.Vector2Int(3, 4);

                    }

                }
                else if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCommonDagger)
                {
                    // Four entries for the four rats in the dagger section.
                    switch (Index)
                    {
                        case 0:
                            return new GalvoVio.Vector2Int(1, 1);
                        case 1:
                            return new GalvoVio.Vector2Int(3, 3);
                        case 2:
                            return new GalvoVio.Vector2Int(4, 3);
                        case 3:
                            return new GalvoVio.Vector2Int(6, 1);
                      

                    }

                }


                // Reached for indexes past a section's table or for sections without a table, such
                // as TeachCatching.
                return new GalvoVio.Vector2Int(3, 2);
             


            }




            // Example: after the weapons lesson, index 0 gives (2,3), index 1 gives (6,4) and
            // index 2 or higher gives (5,1).
            switch (Index)
            {
                case 0:
                    return new GalvoVio.Vector2Int(2, 3);
                case 1:
                    return new GalvoVio.Vector2Int(6, 4);
              
                default:
                    return new GalvoVio.Vector2Int(5, 1);
            }


        }


      


        /// <summary>
        /// Same four tutorials as the enemy override, plus every DailyVault run whatever tutorial
        /// is active.
        /// </summary>
        internal static bool OverRideHeroStartLocation(Player player)
        {

            if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                return true;
            }



              return false;


        }

        /// <summary>
        /// MonsterStart is assigned first, as out requires; only the pet-monster lesson gives it a
        /// set position, (1,4) beside the hero at (2,4). The weapons lesson takes the hero spot
        /// from CatchAMonster, and every other case, DailyVault included, gets (1,2).
        /// </summary>
        internal static GalvoVio.Vector2Int GetHeroStartLocation(out GalvoVio.Vector2Int MonsterStart)
        {
            MonsterStart = new Vector2Int();

            if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                return CatchAMonster.GetHeroStartLocation();
            }
            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                MonsterStart = new Vector2Int(1, 4);
                return new Vector2Int(2, 4);
            }
            return new GalvoVio.Vector2Int(1, 2);



        }

        /// <summary>
        /// Same four tutorials as OverRideEnemyStartLocation; when true, GetOverrideEnemyWave
        /// supplies the wave.
        /// </summary>
        internal static bool WillOverrideEnemyWave()
        {
            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                return true;
            }
            if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                return true;
            }

         

            return false;
        }
        /// <summary>
        /// Builds the tutorial wave. The first-room and pet-monster lessons index the tower
        /// dungeon's available-enemy list by casting a CharacterType, so that list must hold an
        /// entry at that index; weapon sections take enemies from EnmyDta.enmys instead.
        /// </summary>
        internal static List<Enmy> GetOverrideEnemyWave(Player player)
        {
            List<Enmy> enemylist = new List<Enmy>();

            List<Enmy> enemieslist = player.livestats.GetAvailableEnemies(DungeonTiles.DungeonName._01_TheImpossibleTower,player);



            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {


                enemylist.Add(enemieslist[(int)CharacterType.Geenbug]);


            }
            else if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                // yep we have axe

                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachAxe && CatchAMonster.isBattleRoom)
                {
                    // Each weapons section adds a fixed batch only while
                    // CatchAMonster.isBattleRoom is set: 7 rats for the axe, 4 Strop_ at the
                    // start, 8 rats for the spear and 4 rats for the dagger.
                    for (int i = 0; i < 7; i++)
                    {
                        enemylist.Add(EnmyDta.enmys[(int)CharacterType.RatFromAbove]);

                    }
                }

                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.Start && CatchAMonster.isBattleRoom)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        enemylist.Add(EnmyDta.enmys[(int)CharacterType.Strop_]);

                    }
                }


                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCommonSpear && CatchAMonster.isBattleRoom)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        enemylist.Add(EnmyDta.enmys[(int)CharacterType.RatFromAbove]);

                    }
                }

                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCommonDagger && CatchAMonster.isBattleRoom)
                {
                    for(int i=0; i < 4; i++)
                    {
                        enemylist.Add(EnmyDta.enmys[(int)CharacterType.RatFromAbove]);
                    }
                }


                // The catching section adds the first available enemy whether or not it is a
                // battle room.
                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCatching)
                {
                    enemylist.Add(enemieslist[0]);

                }

            }else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCatching)
                {
                    enemylist.Add(enemieslist[0]);



                }
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                // Three Geenbug for the pet-monster lesson; any other active tutorial gets an
                // empty list.
                enemylist.Add(enemieslist[(int)CharacterType.Geenbug]);
                enemylist.Add(enemieslist[(int)CharacterType.Geenbug]);
                enemylist.Add(enemieslist[(int)CharacterType.Geenbug]);
            }


            return enemylist;
          
        }

        /// <summary>
        /// Returns true when it has overwritten TotalEnemiesInWave; on false the value is left as
        /// passed in.
        /// </summary>
        internal static bool OverrideEnemyCount(ref int TotalEnemiesInWave , Player player)
        {
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.ClickNextAgainAndBattle])
            {
                TotalEnemiesInWave = 1;
                return true;
            }
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New])
            {
                // Example: in the weapons lesson's TeachCatching section the wave holds one enemy;
                // every other weapons section sets zero.
                if (CatchAMonster.Thistutorialsection == ThisTutorialSection.TeachCatching)
                {
                    TotalEnemiesInWave = 1;
                }
                else
                {
                    TotalEnemiesInWave = 0;
                }
                return true;
            }

            if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                TotalEnemiesInWave = 1;
                return true;

            }


            // DailyVault runs get a count of zero.
            if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault)
            {
                TotalEnemiesInWave = 0;
                return true;
            }

      


            return false;
        }

        /// <summary>
        /// Moves the health crate to a tutorial tile by replacing the ref argument; outside these
        /// three cases it is left untouched. The weapons-lesson case applies only with ShiftedCatch
        /// off.
        /// </summary>
        internal static void CheckHealthCratePosition(ref GamePlay.MapStatus.TileStatus tsatus)
        {
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.ClickNextAgainAndBattle])
            {
                tsatus = CurrentMapStatus.GetThisTile(4, 1); // teach people how to battle
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New] && !DebugFlags.ShiftedCatch)
            {
                tsatus = CurrentMapStatus.GetThisTile(6, 1); // teach people how to battle
            }else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                tsatus = CurrentMapStatus.GetThisTile(6, 1); // teach people how to battle
            }
        }


        /// <summary>
        /// Same three cases as the health crate, but every one of them puts the stamina crate on
        /// tile (4,2).
        /// </summary>
        internal static void CheckStaminaCratePosition(ref GamePlay.MapStatus.TileStatus tsatus)
        {
            if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.ClickNextAgainAndBattle])
            {
                tsatus = CurrentMapStatus.GetThisTile(4, 2); // teach people how to battle
            }
            else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.IntroducingWeapons_New] && !DebugFlags.ShiftedCatch)
            {
                tsatus = CurrentMapStatus.GetThisTile(4, 2); // teach people how to battle
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                tsatus = CurrentMapStatus.GetThisTile(4, 2); // teach people how to battle
            }
        }



    }
}
