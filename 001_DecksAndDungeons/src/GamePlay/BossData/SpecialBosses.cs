/*
 * Sets up two hand-built boss arenas. The static CurrentBoss picks which one, and
 * GetDungeonSizeAndSetBoss sets it from the floor number. Every other method branches on that
 * choice: ApplyShapistBehavior carves the tile grid, GetHeroStart and
 * WillPutTheEnemyInARandomLocation return fixed spawn tiles, SetUpItems places spikes and crates,
 * and SetUpWave fills the opening enemy list. For the Cacodemon, BossSpecialEventCounter joins
 * SetUpWave, UpdateBossSpecial and the spawn lookup into a two-stage fight: once the first wave is
 * dead, the boss spawns at a tile chosen from the hero's position.
 */
using DecksAndDungeons.GamePlay.Enemies;

using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Items;
using DecksAndDungeons.Results;
using Microsoft.Xna.Framework;
using GalvoVio;
using System;
using System.Collections.Generic;




namespace DecksAndDungeons.GamePlay.BossData
{
    class SpecialBosses
    {
        #region Input)

            // Input these settings before loading a battle
        internal static BOSSTYPE CurrentBoss = BOSSTYPE.SecondFloor_BossCacodemon;

        #region Caco Spike Start and End
        /// <summary>
        /// The two spike bands as column ranges, with the start inclusive and the end exclusive.
        /// Band A covers columns 2–4 and band B covers columns 9–11. ApplyShapistBehavior and
        /// SetUpItems both read them, so the walls and the spikes stay lined up.
        /// </summary>
        static int F2_Caco_BossXSpikesAs = 2;
        static int F2_Caco_BossXSpikesAe = 5;
        static int F2_Caco_BossXSpikesBs = 9;
        static int F2_Caco_BossXSpikesBe = 12;
        #endregion

        #endregion

        #region Setup Functions 
        /// <summary>
        /// Adds the arena's hazards and pickups to itemsmanager. SeededRnd is passed to every
        /// ItemData factory.
        /// </summary>
        internal static void SetUpItems(Random SeededRnd, ItemsManager itemsmanager)
        {
            
            // Nothing is placed unless both flags are set. The else branch serves every boss other
            // than GroundFloor_BossOne.
            if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                if (CurrentBoss == BOSSTYPE.GroundFloor_BossOne)
                {
                    // Ground floor: four spikes in mirrored pairs, (2,3)/(1,2) on the left and
                    // (5,3)/(6,2) on the right, each on a three-step event cycle.
                    TileItem_Or_Effect moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(2, 3), 0);
                    moveingspike.eventcycle.FullCycle = 3;
                    itemsmanager.AddItem(moveingspike);
                    moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(1, 2), 0);
                    moveingspike.eventcycle.FullCycle = 3;
                    itemsmanager.AddItem(moveingspike);


                    moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(5, 3), 0);
                    moveingspike.eventcycle.FullCycle = 3;
                    itemsmanager.AddItem(moveingspike);
                    moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(6, 2), 0);
                    moveingspike.eventcycle.FullCycle = 3;
                    itemsmanager.AddItem(moveingspike);



                    // An energy crate on the left at (1,3) and a health crate on the right at
                    // (6,3); the same variable holds both.
                    TileItem_Or_Effect energycrate = ItemData.GetEnergyCrate(SeededRnd, new Vector2Int(1,3));

                    itemsmanager.AddItem(energycrate);

                    energycrate = ItemData.GetHealthCrate(SeededRnd, new Vector2Int(6, 3));

                    itemsmanager.AddItem(energycrate);

                }
                else
                {

                    // das is the column's position in the band (0, 1, 2) and sets each spike's
                    // starting step in a four-step cycle: upper-half rows start at das and
                    // lower-half rows at 3 - das. For band A, column 2 gives 0 above and 3 below,
                    // column 3 gives 1 and 2, and column 4 gives 2 and 1. The two halves therefore
                    // step in opposite order across the band.
                    int das = 0;
                    for (int i = F2_Caco_BossXSpikesAs; i < F2_Caco_BossXSpikesAe; i++)
                    {
                        // Rows run from 0 to BottomRight.Y - 1, and the half split uses integer
                        // division. With BottomRight.Y of 8, rows 0–3 are upper and rows 4–7 are
                        // lower. A null spike is skipped, and das still advances per column.
                        for (int j = 0; j < TileMath.BottomRight.Y; j++)
                        {
                            TileItem_Or_Effect moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(i, j), 0);
                            if (moveingspike != null)
                            {
                                moveingspike.eventcycle.FullCycle = 4;
                                if (j < TileMath.BottomRight.Y / 2)
                                {
                                    moveingspike.eventcycle.ThisCycle = das;
                                }
                                else
                                {
                                    moveingspike.eventcycle.ThisCycle = 3 - das;
                                }

                                itemsmanager.AddItem(moveingspike);
                            }
                            
                        }
                        das++;
                    }

                    // das is reset so that band B repeats band A's pattern, with column 9 matching
                    // column 2.
                    das = 0;
                    for (int i = F2_Caco_BossXSpikesBs; i < F2_Caco_BossXSpikesBe; i++)
                    {
                        for (int j = 0; j < TileMath.BottomRight.Y; j++)
                        {
                            TileItem_Or_Effect moveingspike = ItemData.GetSpikes(SeededRnd, new Vector2Int(i, j), 0);
                            if (moveingspike != null)
                            {
                                moveingspike.eventcycle.FullCycle = 4;
                                if (j < TileMath.BottomRight.Y / 2)
                                {
                                    moveingspike.eventcycle.ThisCycle = das;
                                }
                                else
                                {
                                    moveingspike.eventcycle.ThisCycle = 3 - das;
                                }

                                itemsmanager.AddItem(moveingspike);
                            }

                        }
                        das++;
                    }

                    

                    // Pickups come in mirrored pairs at columns 1 and 12: energy crates on row 1,
                    // health crates on row 6 and energy wells on row 3.
                    TileItem_Or_Effect energycrate = ItemData.GetEnergyCrate(SeededRnd, new Vector2Int(1, 1));

                    itemsmanager.AddItem(energycrate);

                    energycrate = ItemData.GetEnergyCrate(SeededRnd, new Vector2Int(12, 1));

                    itemsmanager.AddItem(energycrate);


                    energycrate = ItemData.GetHealthCrate(SeededRnd, new Vector2Int(1, 6));

                    itemsmanager.AddItem(energycrate);

                    energycrate = ItemData.GetHealthCrate(SeededRnd, new Vector2Int(12, 6));

                    itemsmanager.AddItem(energycrate);

                    
                    energycrate = ItemData.GetEnergyWell(SeededRnd, new Vector2Int(1, 3));

                    itemsmanager.AddItem(energycrate);

                    energycrate = ItemData.GetEnergyWell(SeededRnd, new Vector2Int(12, 3));

                    itemsmanager.AddItem(energycrate);



                }


        }
        /// <summary>
        /// Resets the event counter to 0 so UpdateBossSpecial can fire its one-time spawn again.
        /// Then appends two copies of the boss's table entry to a list that must already exist.
        /// </summary>
        internal static void SetUpWave(ref List<GData.Enmy> TheseEnemies)
        {
            BossSpecialEventCounter = 0;
            if (CurrentBoss == BOSSTYPE.GroundFloor_BossOne)
            {
                TheseEnemies.Add(GData.EnmyDta.enmys[157]);

                TheseEnemies.Add(GData.EnmyDta.enmys[157]);
            }
             if (CurrentBoss == BOSSTYPE.SecondFloor_BossCacodemon)
            {

                TheseEnemies.Add(GData.EnmyDta.enmys[158]);
                TheseEnemies.Add(GData.EnmyDta.enmys[158]);
            }
        }

        #endregion 

        /// <summary>
        /// Returns a fixed spawn tile for EnemyIndex with ForceRandomLocation false. If no rule
        /// matches, it returns null with ForceRandomLocation true; that happens for any other boss,
        /// and for Cacodemon indices above 3 outside stage 1.
        /// </summary>
        internal static Vector2Int WillPutTheEnemyInARandomLocation(int EnemyIndex, out bool ForceRandomLocation)
        {
            ForceRandomLocation = false;
            switch (CurrentBoss)
            {
                // Index 0 spawns at (3,1) and every other index at (4,1). These are the only two
                // floor tiles that ApplyShapistBehavior leaves on row 1.
                case BOSSTYPE.GroundFloor_BossOne:
                    if (EnemyIndex == 0)
                    {
                        return new Vector2Int(3, 1);
                    }
                    else
                    {
                        return new Vector2Int(4, 1);
                    }
                case BOSSTYPE.SecondFloor_BossCacodemon:
                    // Stage 1, after UpdateBossSpecial has set the counter. The boss goes to (7,6)
                    // when the hero stands in columns 5–8 with Y at most 3, and to (7,2)
                    // otherwise. For example, a hero at (6,2) gets (7,6), while a hero at (6,5) or
                    // (3,1) gets (7,2).
                    if (BossSpecialEventCounter == 1)
                    {
                        if (HeroManager.herorenderer.CurrentlyOnThisTile.Y > 3 || HeroManager.herorenderer.CurrentlyOnThisTile.X < 5 || HeroManager.herorenderer.CurrentlyOnThisTile.X > 8)
                        {
                            return new Vector2Int(7, 2);
                            
                        }
                        return new Vector2Int(7, 6);

                    }
                    else if (EnemyIndex == 0)
                    {
                        
                        // First-wave spots: indices 0 and 1 at the left and right ends of row 3,
                        // indices 2 and 3 side by side on row 6.
                        return new Vector2Int(1, 3);
                        
                    }
                    else if (EnemyIndex == 1)
                    {
                       
                        return new Vector2Int(12, 3);
                    }
                    else if (EnemyIndex == 2)
                    {
                        
                        return new Vector2Int(6, 6);
                    }
                    else if (EnemyIndex == 3)
                    {
                       
                        return new Vector2Int(7, 6);
                    }
                    

                    break;
            }

            ForceRandomLocation = true;
            return null;
        }



        
        /// <summary>
        /// Floor 0 picks GroundFloor_BossOne and any other floor picks the Cacodemon. The arena
        /// size returned is 8 by 6 or 14 by 8. The other methods read CurrentBoss, so this call has
        /// to come first.
        /// </summary>
        internal static Vector2Int GetDungeonSizeAndSetBoss()
        {
            if (MapSeedData.CurrentFloor == 0)
            {
                CurrentBoss = BOSSTYPE.GroundFloor_BossOne;
            }
            else
            {
                CurrentBoss = BOSSTYPE.SecondFloor_BossCacodemon;
            }

            if (CurrentBoss == BOSSTYPE.GroundFloor_BossOne)
            {
                return new Vector2Int(8, 6);
            }
            else if (CurrentBoss == BOSSTYPE.SecondFloor_BossCacodemon)
            {
                return new Vector2Int(14, 8);
            }
            return new Vector2Int(13, 8);




        }


        /// <summary>
        /// The first monster starts one column right of the hero: hero (3,4) and monster (4,4) on
        /// the ground floor, hero (6,1) and monster (7,1) for any other boss.
        /// </summary>
        internal static Vector2Int GetHeroStart(out Vector2Int MonsterStart)
        {
            if (CurrentBoss == BOSSTYPE.GroundFloor_BossOne)
            {
                MonsterStart = new Vector2Int(4, 4);
                return new Vector2Int(3, 4);
            }
            else
            {

                MonsterStart = new Vector2Int(7, 1);
                return new Vector2Int(6, 1);

            }


        }


        /// <summary>
        /// Only interior tiles are changed; the outer ring of the array is left as it was.
        /// </summary>
        internal static void ApplyShapistBehavior(DungeonGen.TileDescription[,] tiles)
        {
            if (CurrentBoss == BOSSTYPE.GroundFloor_BossOne)
            {
                for (int i = 1; i < tiles.GetLength(0) - 1; i++)
                {
                    for (int j = 1; j < tiles.GetLength(1) - 1; j++)
                    {

                        // Ground floor: every interior tile becomes floor, except on rows 1 and 4,
                        // where only columns 3 and 4 do. Those are the spawn tiles used above.
                        if (j == 1)
                        {
                            if (i < 3 || i > 4)
                            {
                                continue;
                            }

                        }
                        else if (j == 4)
                        {
                            if (i <= 2 || i >= 5)
                            {
                                continue;
                            }
                        }

                        tiles[i, j].IsFloor = true;

                    }
                }
            }
            else if (CurrentBoss == BOSSTYPE.SecondFloor_BossCacodemon)
            {

                // Inside a spike band, only rows strictly between 2 and height - 3 become floor,
                // so an 8-row array keeps rows 3 and 4. Their tiletype is left untouched.
                for (int i = 1; i < tiles.GetLength(0) - 1; i++)
                {
                    for (int j = 1; j < tiles.GetLength(1) - 1; j++)
                    {

                        // Spikes

                        if ((i >= F2_Caco_BossXSpikesAs && i < F2_Caco_BossXSpikesAe) || (i >= F2_Caco_BossXSpikesBs && i < F2_Caco_BossXSpikesBe))
                        {
                            if (j > 2 && j < tiles.GetLength(1) - 3)
                            {
                                tiles[i, j].IsFloor = true;
                            }

                        }
                        else
                        {
                            // Outside the bands every interior tile is plain floor. Columns 6 and
                            // 7 are turned to grass on rows 1, 3, 4 and 6.
                            tiles[i, j].IsFloor = true;
                            tiles[i, j].tiletype = DungeonTiles.TileType.Floor;
                            if (i == 6 || i == 7)
                            {
                                // safety
                                if ((j > 2 && j < 5) || (j == 1 || j == 6))
                                {
                                    tiles[i, j].tiletype = DungeonTiles.TileType.Grass;
                                }
                                
                            }
                        }



                    }
                }

            }

        }

        #region Run-Time Functions

        /// <summary>
        /// 0 during the opening wave and 1 once the boss has spawned. Only SetUpWave resets it.
        /// </summary>
        static int BossSpecialEventCounter;
        /// <summary>
        /// For the Cacodemon, this waits until no enemies are alive, then spawns the boss once. The
        /// counter is set before SpawnNewEnemy, so the stage-1 rule in
        /// WillPutTheEnemyInARandomLocation already applies if that spawn consults it.
        /// </summary>
        internal static void UpdateBossSpecial(EnemyManager enemymanager, Player player)
        {
            if (CurrentBoss == BOSSTYPE.SecondFloor_BossCacodemon)
            {
                if (BossSpecialEventCounter == 0)
                {
                    if (enemymanager.GetEnemiesAlive() < 1)
                    {
                        BossSpecialEventCounter = 1;
                        enemymanager.SpawnNewEnemy(DecksAndDungeons.Characters.CharacterType.BossCacodemon, player);
                    }
                }
            }
        }



        #endregion
    }
}
