/*
 * Builds one dungeon room. The constructor picks a width and height from the room kind, from
 * tutorial progress read through PlayerDir.PStats, TutorialManager and the CatchAMonster tutorial,
 * and from the enemy count. It then fills a tiles grid indexed [x, y] with new
 * TileDescription(false) cells. That grid goes to Shapist.ApplyShapistBehavior first and then to
 * FloorPatterner.SetFloorPattern, so shaping always runs before floor patterns. GetVolume is a
 * second sizing path: it writes Size directly and sets WasVoumeBased, and that flag is then passed
 * on to the shaper.
 */
using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.GamePlay;
using GalvoVio;
using System;
using System.Linq;


namespace DecksAndDungeons.DungeonGen
{
    /// <summary>
    /// Holds a room's size and tile grid. Only the parameterised constructor fills them; the empty
    /// constructor leaves tiles null.
    /// </summary>
    class DunGenRoom
    {
        /// <summary>
        /// The constructor always sets this to (0, 0), and nothing in this class moves it.
        /// </summary>
        Vector2Int TopLeft;
        /// <summary>
        /// Size is the room's dimensions in tiles, X across and Y down. tiles is allocated as
        /// [Size.X, Size.Y], so its first index runs along X.
        /// </summary>
        Vector2Int Size;        public TileDescription[,] tiles;
        /// <summary>
        /// Only GetVolume sets this to true. It is handed to Shapist so it can tell that the size
        /// came from the enemy-count volume formula.
        /// </summary>
        bool WasVoumeBased;


        public DunGenRoom()
        {

        }

        /// <summary>
        /// The size is chosen in this order of precedence: HallOfLoot, then AllWallsDivideBy2, then
        /// IsBasement, then the tutorial checks, then the enemy count. IsBoss and IsDailyVault are
        /// applied afterwards and replace whatever was chosen, and the vault check comes last.
        /// HeightForBasement is only read for basements and is used as the height as given.
        /// </summary>
        public DunGenRoom(Random random, int TotalEnemies, bool HallOfLoot, bool IsBasement = false, bool IsBoss=false, int HeightForBasement = -1, bool AllWallsDivideBy2 = false, bool IsDailyVault = false, bool IsRogueExit = false)
        {
            WasVoumeBased = false;
            TopLeft = new Vector2Int(0, 0);
            // Setting size to small, or medium if higher enemy count.

            var ValueForSize = random.Next(0, 3);

            // Basement ignores all this logic.
            // Some tutorials need smaller.
            bool ForcedSize = false;
            if (HallOfLoot)
            {
                Size = new Vector2Int(7, 4);
            }
            else if (AllWallsDivideBy2)
            {
                // Odd sides are rounded up to even. For example, a volume-based (5, 8) becomes (6,
                // 8).
                GetVolume(random, TotalEnemies);
                if (Size.X % 2 == 1)
                    Size.X++;
                if (Size.Y % 2 == 1)
                    Size.Y++;
            }
            else if (IsBasement)
            {
                // ForcedSize stops the later height-bias swap from turning the basement on its
                // side.
                Size = new Vector2Int(11, HeightForBasement);
                ForcedSize = true;
            }
            else
            {
                // Standard Tutorial Room
                if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.Standard])
                {
                    // Every tutorial size below sets ForcedSize, so the sizes keep the orientation
                    // written here.
                    Size = new Vector2Int(8, 4);
                    ForcedSize = true;
                }
                else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New && Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachCatching)
                {
                    ForcedSize = true;
                    // Other sections fall through to the room sizing below.
                    Size = new Vector2Int(8, 5);
                }
                else if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.BackupHeroes])
                {
                    // Each catch-a-monster section has its own fixed size, with a different size
                    // when isBattleRoom is set. A section not listed here throws.
                    ForcedSize = true;
                    if (Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachCatching)
                    {
                        Size = new Vector2Int(8, 5);
                    }
                    else if (Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachAxe)
                    {
                        Size = new Vector2Int(5, 5);
                        if (Tutorials.Special.CatchAMonster.isBattleRoom)
                            Size = new Vector2Int(7, 6);
                    }
                    else if (Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachAbility)
                    {
                        Size = new Vector2Int(9, 5);
                        if (Tutorials.Special.CatchAMonster.isBattleRoom)
                            Size = new Vector2Int(8, 8);
                    }
                    else if (Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachCommonSpear)
                    {
                        Size = new Vector2Int(7, 7);
                        if (Tutorials.Special.CatchAMonster.isBattleRoom)
                            Size = new Vector2Int(7, 6);
                    }
                    else if (Tutorials.Special.CatchAMonster.Thistutorialsection == Tutorials.Special.ThisTutorialSection.TeachCommonDagger)
                    {
                        Size = new Vector2Int(5, 5);
                        if (Tutorials.Special.CatchAMonster.isBattleRoom)
                            Size = new Vector2Int(8, 5);
                    }
                    else
                        throw new System.Exception("No Way");
                }
                else   //  BRIEF TUTORIAL ROOM TIME
                if (!PlayerDir.PStats.TutorialsComplete[(int)TutorialType.LeaveTileTutorial])
                {
                    ForcedSize = true;
                    Size = new Vector2Int(10, 6);
                }
                else
                //  Standard Room time....
                if (TotalEnemies < 2)
                {
                    // With the exclusive upper bounds, case 0 gives X 5–7 and Y 4–5, case 1 gives
                    // X 4–5 and Y 5–7, and case 2 gives 5–7 on both sides.
                    switch (ValueForSize)
                    {
                        case 0:
                            Size = new Vector2Int(random.Next(5, 8), random.Next(4, 6));
                            break;
                        case 1:
                            Size = new Vector2Int(random.Next(4, 6), random.Next(5, 8));
                            break;
                        case 2:
                            Size = new Vector2Int(random.Next(5, 8), random.Next(5, 8));
                            break;
                    }
                    if (Size.X == 4 && Size.Y == 4)
                    { Size = new Vector2Int(5, 5); }
                }
                else
                {
                    if (TotalEnemies < 5)
                    {
                        // For 2 to 4 enemies, case 0 gives X 7–9 and Y 5–7, case 1 gives X 5–7 and
                        // Y 7–9, and case 2 gives 6–9 on both sides.
                        switch (ValueForSize)
                        {
                            case 0:
                                Size = new Vector2Int(random.Next(7, 10), random.Next(5, 8));
                                break;
                            case 1:
                                Size = new Vector2Int(random.Next(5, 8), random.Next(7, 10));
                                break;
                            case 2:
                                Size = new Vector2Int(random.Next(6, 10), random.Next(6, 10));
                                break;
                        }
                    }
                    else
                    {
                        //  we're big and scary.
                        ValueForSize = random.Next(0, 10);
                        // Seven of the ten draws fall to the default square-ish range. The call to
                        // GetVolume below replaces this Size, so these draws only advance the
                        // random sequence.
                        switch (ValueForSize)
                        {
                            case 0:
                                Size = new Vector2Int(random.Next(7, 10), random.Next(8, 15));
                                break;
                            case 1:
                                Size = new Vector2Int(random.Next(5, 8), random.Next(7, 12));
                                break;
                            case 2:
                                Size = new Vector2Int(random.Next(6, 10), random.Next(10, 15));
                                break;
                            default:
                                Size = new Vector2Int(random.Next(6, 10), random.Next(6, 10));
                                break;
                        }
                        // This overwrites the Size just chosen and marks the room as volume based.
                        GetVolume(random, TotalEnemies);
                    }
                }
                // Adds a two-tile margin in each direction. It sits after the whole tutorial and
                // enemy-count chain, so tutorial sizes also grow.
                if (IsRogueExit)
                {
                    Size.X += 2;
                    Size.Y += 2;
                }
            }
            // Height bias
            if(Size !=null)if (!ForcedSize && Size.Y > Size.X && random.Next(0, 3)!=0)
            {
                var TempX = Size.X;
                Size.X = Size.Y;
                Size.Y = TempX;
            }

            // BOSS ROOM!
            if (IsBoss)
            {
                // The size comes from SpecialBosses.GetDungeonSizeAndSetBoss only when both debug
                // flags are set. Otherwise every boss room is a fixed 12 by 8.
                if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion)
                    Size = GamePlay.BossData.SpecialBosses.GetDungeonSizeAndSetBoss();
                else
                {
                    Size.X = 12;
                    Size.Y = 8;
                } 
            }
            // This is checked after the boss, so a daily vault is 11 by 7 whatever was chosen
            // above.
            if (IsDailyVault)
            {
                Size.X = 11;
                Size.Y = 7;
            }
            // Every cell is created before shaping, so the shaper and the floor patterner never
            // meet a null entry.
            tiles = new TileDescription[Size.X, Size.Y];
            for (int x = 0; x < Size.X; x++)
                for (int y = 0; y < Size.Y; y++)
                    tiles[x, y] = new TileDescription(false);



            // Now run through the entire room and change things up a bit...
            Shapist.ApplyShapistBehavior(random, Size, tiles, IsDailyVault || HallOfLoot || IsBasement, IsBoss, WasVoumeBased, AllWallsDivideBy2, IsRogueExit);

            // Apply Floor patterns after so that decor fills in nicely.
            DecksAndDungeons.DungeonGen.FloorPatterns.FloorPatterner.SetFloorPattern(random, Size, tiles);
        }

        /// <summary>
        /// Derives a size whose sides sum to a volume drawn from the enemy count, and retries until
        /// the shape is accepted. For example, with 5 enemies: 10, doubled to 20, square-rooted and
        /// rounded up to 5, then grown to 10, 11 or 12.
        /// </summary>
        private void GetVolume(Random random, int TotalEnemies)
        {
            WasVoumeBased = true;
            bool SuccessfulBox = false;
            while (SuccessfulBox==false)
            {
                // volume = x*y
                int volume = TotalEnemies + 2 + 3;
                // Draws 0–3 (four in ten) double the volume, 4–7 add a truncated 1.2 times it, and
                // 8–9 add a truncated 1.5 times it. For example, 5 becomes 10, 11 or 12.
                int randomBonus = random.Next(0,10);


                //  Crazy wild division from eons ago.
                //  Actually doubles and over says LMAO
                volume += volume;
                // The smallest case, 0 enemies, gives 10 and then 4 here, so volume is at least 8
                // by the time of the Next(2, volume) call below.
                volume = (int)Math.Ceiling(Math.Sqrt(volume));



                if (randomBonus < 4)
                {
                    // DOUBLE
                    volume *= 2;
                }

                else if (randomBonus < 8)
                {
                    volume += (int)(volume * 1.2f);
                }
                else
                    volume += (int)(volume*1.5f);
                // Writes each attempt's volume to the console.
                Console.WriteLine("Volume: "+volume.ToString());


                // TempX runs from 2 to volume − 1, so X is 4 to volume + 1 and X + Y always equals
                // volume + 4. For example, volume 10 with TempX 5 gives (7, 7).
                int TempX = random.Next(2, volume);
                Size = new Vector2Int(TempX +2, (volume-TempX)+ 2);
                // X is at least 4, so the both-3 case cannot occur. Any draw that gives Y of 3
                // (TempX = volume − 1) loops again, and every other draw is accepted.
                if (Size.X == 3 || Size.Y == 3)
                {
                    if (Size.X == 3 && Size.Y == 3)
                    {
                        SuccessfulBox = true;
                    }
                }
                else
                {
                    SuccessfulBox = true;
                }
            }
        }
    }
}
