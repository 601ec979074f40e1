/*
 * Reshapes a room's tile grid into a square, L, T or cross-shaped room. ApplyShapistBehavior first
 * turns every interior tile into floor and lets tutorial states, boss rooms and small sizes
 * override the random shape choice. It then hands the grid to DoShapist_L or DoShapist_T, which
 * carve rectangles out of the corners. DoShapist_T draws random cut sizes and limits them with
 * CheckValues so that two cuts on one edge leave at least three cells of it open. DivTwo can then
 * turn even sizes odd. All changes are made in place on the caller's array, driven by the supplied
 * Random.
 */
using System;
using GalvoVio;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Tutorials.Special;

namespace DecksAndDungeons.DungeonGen
{
    internal class Shapist
    {
        /// <summary>
        /// The border ring is never replaced here, so the caller must already have TileDescription
        /// objects there, because the corner cuts write into border cells. WasVoumeBased is passed
        /// in but not read in this method.
        /// </summary>
        internal static void ApplyShapistBehavior(Random random, Vector2Int Size, TileDescription[,] tiles, bool ForceSquare, bool IsBoss, bool WasVoumeBased, bool AllWallsDivideBy2, bool IsRogueExit)
        {
            // In rogue mode on the premium PC build, SpecialBosses shapes a boss room entirely,
            // and this method returns before it even fills the floor.
            if (DebugFlags.HasRogueMode && DebugFlags.IsPremiumPCVersion && IsBoss)
            {
                DecksAndDungeons.GamePlay.BossData.SpecialBosses.ApplyShapistBehavior(tiles);
                return;
            }


            // ForceSquare takes priority over IsBoss. Otherwise a boss room always becomes a T,
            // which DoShapist_T forces into a cross unless both sides are under 6.
            ShapeType shapetype = (ShapeType)random.Next(0, 4);
            if (ForceSquare) shapetype = ShapeType.Square;
            else if (IsBoss) shapetype = ShapeType.T;


            //Set all to floor
            for (int x = 0; x < Size.X; x++)
                for (int y = 0; y < Size.Y; y++)
                    if ((y != 0) && (x != 0) && (y != Size.Y - 1) && (x != Size.X - 1))
                        tiles[x, y] = new TileDescription(true);


            //--------------------------------------------TUTORIAL--------------------------------------------
            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom && !ForceSquare)
            {
                // First-room tutorial: walls off x 0-2 and 5-6 of row 1, leaving x 3 and 4 of that
                // row open, then returns with no shape cut, so the grid must be at least 7 wide.
                for (int x = 0; x < 3; x++)
                    tiles[x, 1].IsFloor = false;

                for (int x = 5; x < 7; x++)
                    tiles[x, 1].IsFloor = false;



                return;
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New && !ForceSquare)
            {
                // The weapons and pet-catching tutorials share the CatchAMonster layout and force
                // a square. Unlike the other tutorial branches they carry on to the size check and
                // switch, which cut nothing for a square.
                CatchAMonster.SetUpFloor(tiles);
                shapetype = ShapeType.Square;
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New && !ForceSquare)
            {
                CatchAMonster.SetUpFloor(tiles);
                shapetype = ShapeType.Square;
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial && !ForceSquare)
            {
                // The pet-monster intro lays out its own floor and returns before any shaping.
                PetMonsterIntro.SetUpFloor(tiles);
                shapetype = ShapeType.Square;
                return;
            }
            //--------------------------------------------TUTORIAL--------------------------------------------





            if (Size.X == 3 || Size.Y == 3)
                shapetype = ShapeType.Square;

            // A side of 3 leaves a single interior line, so such rooms are forced to Square just
            // above. Square and any value outside the listed cases cut nothing.
            switch (shapetype)
            {

                default:
                case ShapeType.Square:
                    break;

                case ShapeType.L:
                    DoShapist_L(random, Size, tiles, AllWallsDivideBy2);
                    break;

                case ShapeType.T:
                    DoShapist_T(random, Size, tiles, false, IsBoss, AllWallsDivideBy2, IsRogueExit);
                    break;

                case ShapeType.Plus:
                    // Plus reuses the T routine with IsPlus set and IsBoss cleared.
                    DoShapist_T(random, Size, tiles, true, false, AllWallsDivideBy2, IsRogueExit);
                    break;
            }
        }

        /// <summary>
        /// Cuts one rectangle out of a random corner to leave an L, and only when both sides exceed
        /// 4. Each size is drawn from 2 to Size - 3. For example, Size.X = 8 gives NumX 2 to 5, so
        /// at least three columns, counting the border, stay on that side.
        /// </summary>
        private static void DoShapist_L(Random random, Vector2Int Size, TileDescription[,] tiles, bool AllWallsDivideBy2)
        {
            if (Size.X > 4 && Size.Y > 4)
            {
                int RandomCorner = random.Next(0, 4);
                int NumX = random.Next(2, Size.X - 2);
                int NumY = random.Next(2, Size.Y - 2);
                // DivTwo lowers even sizes by one, for example 4 to 3, so with this flag the cut
                // sizes are always odd.
                if (AllWallsDivideBy2)
                {
                    DivTwo(ref NumX);
                    DivTwo(ref NumY);
                }

                if (RandomCorner == 0) //Top left
                {
                    for (int x = 0; x < NumX; x++)
                    {
                        for (int y = 0; y < NumY; y++)
                        {
                            // A cut tile gets IsFloor false and TileType.Count, the same state a
                            // new non-floor TileDescription has.
                            tiles[x, y].IsFloor = false;
                            tiles[x, y].tiletype = TileType.Count;
                        }
                    }
                    return;
                }
                else if (RandomCorner == 1) //Top right
                {
                    for (int x = Size.X - NumX; x < Size.X; x++)
                    {
                        for (int y = 0; y < NumY; y++)
                        {
                            tiles[x, y].IsFloor = false;
                            tiles[x, y].tiletype = TileType.Count;
                        }
                    }
                    return;
                }
                else if (RandomCorner == 2) //Bottom right
                {
                    for (int x = Size.X - NumX; x < Size.X; x++)
                    {
                        for (int y = Size.Y - NumY; y < Size.Y; y++)
                        {
                            tiles[x, y].IsFloor = false;
                            tiles[x, y].tiletype = TileType.Count;
                        }
                    }
                    return;
                }
                else //Bottom left
                {
                    for (int x = 0; x < NumX; x++)
                    {
                        for (int y = Size.Y - NumY; y < Size.Y; y++)
                        {
                            tiles[x, y].IsFloor = false;
                            tiles[x, y].tiletype = TileType.Count;
                        }
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Cuts two or four corner rectangles to leave a T or, when IsPlus, a cross.
        /// Force2X2SpaceForExit widens the minimum remaining span and makes a cross when both sides are longer than 4.
        /// </summary>
        private static void DoShapist_T(Random random, Vector2Int Size, TileDescription[,] tiles, bool IsPlus, bool IsBoss, bool AllWallsDivideByTwo, bool Force2X2SpaceForExit)
        {
            bool Horizontal = random.Next(0, 2) == 0;


            // A cross needs both sides to be at least 6.
            if (Size.X < 6 || Size.Y < 6)
                IsPlus = false;

            // If the chosen axis is too short but the other side is at least 6, the orientation
            // flips to run along the long side.
            if (Horizontal && Size.X < 6 && Size.Y >= 6)
                Horizontal = false;
            else if (!Horizontal && Size.Y < 6 && Size.X >= 6)
                Horizontal = true;

            // With both sides under 6 the room keeps its square shape.
            if (Size.X < 6 && Size.Y < 6)
                return;

            // Top does not choose the top row. When set, the second cut goes to the corner
            // diagonal from the first; otherwise it goes to the corner sharing its row
            // (horizontal) or column (vertical). MiddleConnections is true two times in three.
            bool Left = random.Next(0, 2) == 0;
            bool Top = random.Next(0, 2) == 0;
            bool MiddleConnections = random.Next(0, 3) > 0;



            // This override comes after the size check, so a boss room becomes a vertical cross
            // even when one side is under 6.
            if (IsBoss)
            {
                Horizontal = false;
                IsPlus = true;
            }


            // Sets the upper bound for the default random cut sizes below; 3 when an exit needs
            // space and both sides are longer than 4.
            int LeastAmount = 2;

            // Forcing IsPlus here also bypasses the size check above, so a 5 by 6 room can become
            // a cross.
            if (Force2X2SpaceForExit && Size.X > 4 && Size.Y > 4)
            {
                LeastAmount = 3;
                IsPlus = true;
            }

            if (IsPlus)
                Top = false;

            int HorScale = 0;
            int LeftLengthExtra = 0;
            int VerScale = 0;
            int TopLengthExtra = 0;

            // Default sizes, each from 2 to Size - LeastAmount - 1. For example, Size.Y = 8 gives
            // 2 to 5, or 2 to 4 with LeastAmount 3. The branches below redraw the values along the
            // chosen axis.
            VerScale = random.Next(2, Size.Y - LeastAmount);
            TopLengthExtra = random.Next(2, Size.Y - LeastAmount);
            HorScale = random.Next(2, Size.X - LeastAmount);
            LeftLengthExtra = random.Next(2, Size.X - LeastAmount);



            if (Horizontal)
            {
                // Centred stems and crosses use one width for both side cuts, drawn below half the
                // width. For example, Size.X = 10 gives 2 to 4, which leaves at least two middle
                // columns open.
                if (MiddleConnections || IsPlus)
                {
                    HorScale = (random.Next(2, (Size.X / 2)));
                    LeftLengthExtra = HorScale;
                }
                else
                {
                    // Offset stem: the second value is first drawn as a start column at least two
                    // past HorScale, then turned into a width. For example, Size.X = 10, HorScale
                    // = 3 and start 6 give LeftLengthExtra = 4 and leave columns 3 to 5 open.
                    HorScale = random.Next(2, Size.X - 3);
                    LeftLengthExtra = random.Next(HorScale + 2, Size.X - 1);
                    LeftLengthExtra = Size.X - LeftLengthExtra;
                }
            }

            if (!Horizontal || IsPlus)
            {
                // Same scheme along y for the cut heights. Here only MiddleConnections selects
                // equal heights, so a cross without it gets offset heights.
                if (MiddleConnections)
                {
                    VerScale = random.Next(2, (Size.Y / 2));
                    TopLengthExtra = VerScale;
                }
                else
                {
                    VerScale = random.Next(2, Size.Y - 3);
                    TopLengthExtra = random.Next(VerScale + 2, Size.Y - 1);
                    TopLengthExtra = Size.Y - TopLengthExtra;
                }
            }

            // Sizes for the cross's two high-y cuts are copied before the boss override. The
            // high-y cut at x = 0 is VerScale wide and VerScale tall. The one at the far x side is
            // LeftLengthExtra wide and TopLengthExtra tall.
            int LArmSizeUpY = VerScale;
            int LArmSizeUpX = LeftLengthExtra;

            int LArmSizeDownY = VerScale;
            int LArmSizeDownX = TopLengthExtra;


            // Boss rooms use fixed cuts: 5 wide by 2 tall at both low-y corners and 4 wide by 3
            // tall at both high-y corners. These skip CheckValues below.
            if (IsBoss)
            {
                VerScale = 2;
                TopLengthExtra = 2;

                HorScale = 5;
                LeftLengthExtra = 5;

                MiddleConnections = true;

                LArmSizeUpY = 4;
                LArmSizeUpX = 4;

                LArmSizeDownY = 3;
                LArmSizeDownX = 3;
            }


            if (IsPlus)
            {
                if (!IsBoss)
                {
                    // Each call pairs the two cuts on one edge of the room: left column, right
                    // column, low-y row, then high-y row. It shrinks the larger one when together
                    // they would leave fewer than three cells of that edge open.
                    CheckValues(random, Size.Y, ref VerScale, ref LArmSizeDownY);
                    CheckValues(random, Size.Y, ref TopLengthExtra, ref LArmSizeDownX);

                    CheckValues(random, Size.X, ref HorScale, ref LeftLengthExtra);
                    CheckValues(random, Size.X, ref LArmSizeUpY, ref LArmSizeUpX);
                }


                // Halving runs after the overlap check and only ever lowers a size, so the open
                // gaps can only grow.
                if (AllWallsDivideByTwo)
                {
                    DivTwo(ref VerScale);
                    DivTwo(ref LArmSizeDownY);

                    DivTwo(ref TopLengthExtra);
                    DivTwo(ref LArmSizeDownX);

                    DivTwo(ref HorScale);
                    DivTwo(ref LeftLengthExtra);

                    DivTwo(ref LArmSizeUpY);
                    DivTwo(ref LArmSizeUpX);
                }


                //Left
                for (int x = 0; x < HorScale; x++)
                {
                    for (int y = 0; y < VerScale; y++)
                    {
                        tiles[x, y].IsFloor = false;
                        tiles[x, y].tiletype = TileType.Count;
                    }
                }

                //Right
                for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                {
                    for (int y = 0; y < TopLengthExtra; y++)
                    {
                        tiles[x, y].IsFloor = false;
                        tiles[x, y].tiletype = TileType.Count;
                    }
                }

                //Top
                for (int x = 0; x < LArmSizeUpY; x++)
                {
                    for (int y = Size.Y - LArmSizeDownY; y < Size.Y; y++)
                    {
                        tiles[x, y].IsFloor = false;
                        tiles[x, y].tiletype = TileType.Count;
                    }
                }

                //Down
                for (int x = Size.X - LArmSizeUpX; x < Size.X; x++)
                {
                    for (int y = Size.Y - LArmSizeDownX; y < Size.Y; y++)
                    {
                        tiles[x, y].IsFloor = false;
                        tiles[x, y].tiletype = TileType.Count;
                    }
                }

                if (IsBoss)
                {

                    // Extra single wall tiles beside the cuts. For example, with Size.X = 12 and
                    // no halving, the high-y cuts span x 0-3 and 8-11, so (4, Size.Y - 2) and (7,
                    // Size.Y - 2) are closed. The low-y cuts span x 0-4 and 7-11 over rows 0-1, so
                    // (3, 2), (4, 2), (7, 2) and (8, 2) are closed.
                    tiles[LArmSizeUpY, Size.Y - 2].IsFloor = false;
                    tiles[LArmSizeUpY, Size.Y - 2].tiletype = TileType.Count;

                    tiles[Size.X - (LArmSizeUpX + 1), Size.Y - 2].IsFloor = false;
                    tiles[Size.X - (LArmSizeUpX + 1), Size.Y - 2].tiletype = TileType.Count;

                    tiles[HorScale - 1, TopLengthExtra].IsFloor = false;
                    tiles[HorScale - 1, TopLengthExtra].tiletype = TileType.Count;

                    tiles[HorScale - 2, TopLengthExtra].IsFloor = false;
                    tiles[HorScale - 2, TopLengthExtra].tiletype = TileType.Count;



                    tiles[(Size.X - LeftLengthExtra), (TopLengthExtra)].IsFloor = false;
                    tiles[(Size.X - LeftLengthExtra), (TopLengthExtra)].tiletype = TileType.Count;

                    tiles[(Size.X - (LeftLengthExtra - 1)), (TopLengthExtra)].IsFloor = false;
                    tiles[(Size.X - (LeftLengthExtra - 1)), (TopLengthExtra)].tiletype = TileType.Count;

                }
            }
            else
            {
                // Without a cross, halving and the overlap check are alternatives, so halved sizes
                // skip CheckValues.
                if (AllWallsDivideByTwo)
                {
                    DivTwo(ref VerScale);
                    DivTwo(ref LArmSizeDownY);

                    DivTwo(ref TopLengthExtra);
                    DivTwo(ref LArmSizeDownX);

                    DivTwo(ref HorScale);
                    DivTwo(ref LeftLengthExtra);

                    DivTwo(ref LArmSizeUpY);
                    DivTwo(ref LArmSizeUpX);
                }
                else
                {
                    // Only the first four sizes are drawn below. LArmSizeDownY and LArmSizeDownX
                    // start equal to their partners, so a tie broken at random may shrink VerScale
                    // or TopLengthExtra.
                    CheckValues(random, Size.Y, ref VerScale, ref LArmSizeDownY);
                    CheckValues(random, Size.Y, ref TopLengthExtra, ref LArmSizeDownX);

                    CheckValues(random, Size.X, ref HorScale, ref LeftLengthExtra);
                    CheckValues(random, Size.X, ref LArmSizeUpY, ref LArmSizeUpX);
                }



                // Horizontal: the first cut is HorScale wide and VerScale tall at x = 0. The
                // second is LeftLengthExtra wide and TopLengthExtra tall at the far x side.
                if (Horizontal)
                {
                    if (Left)
                    {
                        for (int x = 0; x < HorScale; x++)
                        {
                            for (int y = 0; y < VerScale; y++)
                            {
                                tiles[x, y].IsFloor = false;
                                tiles[x, y].tiletype = TileType.Count;
                            }
                        }

                        if (!Top)
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = 0; y < TopLengthExtra; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                        else
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int x = 0; x < HorScale; x++)
                        {
                            for (int y = Size.Y - VerScale; y < Size.Y; y++)
                            {
                                tiles[x, y].IsFloor = false;
                                tiles[x, y].tiletype = TileType.Count;
                            }
                        }

                        if (!Top)
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                        else
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = 0; y < TopLengthExtra; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Vertical: the first cut sits in the low-y row (at x = 0 when Left, otherwise
                    // at the far side) and is HorScale by VerScale. The second sits in the high-y
                    // row and is LeftLengthExtra wide and TopLengthExtra tall.
                    if (Left)
                    {
                        for (int x = 0; x < HorScale; x++)
                        {
                            for (int y = 0; y < VerScale; y++)
                            {
                                tiles[x, y].IsFloor = false;
                                tiles[x, y].tiletype = TileType.Count;
                            }
                        }

                        if (!Top)
                        {
                            for (int x = 0; x < LeftLengthExtra; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                        else
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int x = Size.X - HorScale; x < Size.X; x++)
                        {
                            for (int y = 0; y < VerScale; y++)
                            {
                                tiles[x, y].IsFloor = false;
                                tiles[x, y].tiletype = TileType.Count;
                            }
                        }

                        if (!Top)
                        {
                            for (int x = Size.X - LeftLengthExtra; x < Size.X; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                        else
                        {
                            for (int x = 0; x < LeftLengthExtra; x++)
                            {
                                for (int y = Size.Y - TopLengthExtra; y < Size.Y; y++)
                                {
                                    tiles[x, y].IsFloor = false;
                                    tiles[x, y].tiletype = TileType.Count;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When Left + Right is at least Size - 2, the larger is reduced so the sum becomes Size -
        /// 3, and a tie picks one at random. For example, Size 10, Left 4, Right 5 gives 9 &gt;= 8,
        /// so Right becomes 3 and cells 4 to 6 stay open.
        /// </summary>
        private static void CheckValues(Random random, int Size, ref int Left, ref int Right)
        {
            if (Size - 2 <= Left + Right)
            {
                if (Right > Left)
                    Right = Size - (Left + 3);
                else if (Left > Right)
                    Left = Size - (Right + 3);
                else
                {
                    if (random.Next(0, 2) == 0)
                        Right = Size - (Left + 3);
                    else
                        Left = Size - (Right + 3);
                }
            }
        }

        /// <summary>
        /// Lowers a positive even value by one (2 to 1, 4 to 3). Zero, odd and negative values are
        /// left unchanged.
        /// </summary>
        private static void DivTwo(ref int Value)
        {
            if (Value % 2 == 0 && Value > 0)
                Value -= 1;
        }
    }
}
