/*
 * Builds the grid offsets an attack covers for a given shape and range. It first builds them
 * facing up, where negative Y is forward, then rotates them once to face right. Each LocationsUp
 * entry has a matching AttackSetUp tag, which is 0 unless the shape sorts tiles into groups. The
 * right-facing arrays keep the same order and tags. HasDiffForRange is true except for Facing and
 * the two FrontAndSides shapes. GetUpardsArraySize gives the bounding box of the up-facing tiles
 * together with the origin.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Cards
{
    class RangeLocations
    {
        public Vector2Int[] LocationsUp;
        public Vector2Int[] LocationsRight;
        public int[] AttackSetUp;
        public int[] AttackSetRight;
        public bool HasDiffForRange;
        /// <summary>
        /// Write cursor shared by the box and column cases; it starts at 0 for each new instance.
        /// </summary>
        int INDEX;

        public RangeLocations(RangeType rangetype, int Range, bool IsDAOE)
        {
            HasDiffForRange = true;
            switch (rangetype)
            {

                // (2R + 1)² − 1 tiles, the full square minus the origin: 8 at range 1 and 24 at
                // range 2. The array fills column by column from (−R, −R).
                case RangeType.BoxExcludingSelf:
                    HasDiffForRange = true;
                    LocationsUp = new Vector2Int[(Range + Range + 1) * (Range + Range + 1) - 1];
                    AttackSetUp = new int[LocationsUp.Length];

                    for (int X = -Range; X < Range + 1; X++)
                        for (int Y = -Range; Y < Range + 1; Y++)
                        {
                            if (X == 0 && Y == 0)
                                continue;

                            LocationsUp[INDEX] = new Vector2Int(X, Y);
                            INDEX++;
                        }

                    break;
                // Builds exactly the same tiles, in the same order, as BoxExcludingSelf.
                case RangeType.RoudedBoxExclSelf:
                    HasDiffForRange = true;
                    LocationsUp = new Vector2Int[(Range + Range + 1) * (Range + Range + 1) - 1];
                    AttackSetUp = new int[LocationsUp.Length];

                    for (int X = -Range; X < Range + 1; X++)
                        for (int Y = -Range; Y < Range + 1; Y++)
                        {
                            if (X == 0 && Y == 0)
                                continue;

                            LocationsUp[INDEX] = new Vector2Int(X, Y);
                            INDEX++;
                        }

                    break;
                // Since up is negative Y, (0, 1) is the tile behind.
                case RangeType.Behind:
                    LocationsUp = new Vector2Int[1];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(0, 1);

                    break;
                // The origin plus its four neighbours, listed up, right, down, left.
                case RangeType.Cross:
                    LocationsUp = new Vector2Int[5];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(0, 0);
                    LocationsUp[1] = new Vector2Int(0, -1);
                    LocationsUp[2] = new Vector2Int(1, 0);
                    LocationsUp[3] = new Vector2Int(0, 1);
                    LocationsUp[4] = new Vector2Int(-1, 0);

                    

                    break;
                // Adds four tiles per step outward, in the order up, right, down, left, so range 2
                // gives 8 and the origin is left out. With IsDAOE each arm is tagged 1 to 4 in
                // that order; otherwise every tag stays 0.
                case RangeType.CrossMidHole:
                    LocationsUp = new Vector2Int[4*Range];
                    AttackSetUp = new int[LocationsUp.Length];

                    int Index = 0;
                    for (int X = 1; X < Range+1; X++)
                    {
                        LocationsUp[Index] = new Vector2Int(0, -1 * X);
                        if(IsDAOE)
                            AttackSetUp[Index] = 1;
                        Index++;
                        LocationsUp[Index] = new Vector2Int(X, 0);
                        if (IsDAOE)
                            AttackSetUp[Index] = 2;
                        Index++;
                        LocationsUp[Index] = new Vector2Int(0, X);
                        if (IsDAOE)
                            AttackSetUp[Index] = 3;
                        Index++;
                        LocationsUp[Index] = new Vector2Int(-1 * X, 0);
                        if (IsDAOE)
                            AttackSetUp[Index] = 4;
                        Index++;
                    }

                    break;
                // Range tiles straight ahead, from (0, −1) to (0, −Range); range 0 gives an empty
                // array.
                case RangeType.Facing:
                    HasDiffForRange = false;
                    LocationsUp = new Vector2Int[Range];
                    AttackSetUp = new int[LocationsUp.Length];


                    for (int X = 0; X < Range; X++)
                    {
                        LocationsUp[X] = new Vector2Int(0, -1 * (X + 1));
                    }

                    break;
                // Row X (from 0) sits at y = −(X + 1) and spans x from −X to X. Each row has 2X +
                // 1 tiles, so the total is Range², e.g. 9 at range 3. The first pass only counts
                // tiles; the second fills them.
                case RangeType.Triangle:

                    int Count = 0;

                    for(int X = 0; X < Range; X++)
                    {
                        for (int Y = X * -1; Y < X+1; Y++)
                        {
                            Count++;
                        }
                    }

                    LocationsUp = new Vector2Int[Count];

                    Count = 0;
                    for (int X = 0; X < Range; X++)
                    {
                        for (int Y = X*-1; Y < X + 1; Y++)
                        {
                            LocationsUp[Count] = new Vector2Int(Y, (X + 1) * -1);
                            Count++;
                        }
                      
                    }

                    AttackSetUp = new int[LocationsUp.Length];
                    
                    break;
                // Left, ahead and right of the origin; the 5-point form below adds the two forward
                // diagonals.
                case RangeType.FrontAndSides3Point:
                    HasDiffForRange = false;
                    LocationsUp = new Vector2Int[3];
                    AttackSetUp = new int[LocationsUp.Length];


                    LocationsUp[0] = new Vector2Int(-1,0);
                    LocationsUp[1] = new Vector2Int(0, -1);
                    LocationsUp[2] = new Vector2Int(1, 0);
                    break;
                case RangeType.FrontAndSides5Point:
                    HasDiffForRange = false;
                    LocationsUp = new Vector2Int[5];
                    AttackSetUp = new int[LocationsUp.Length];


                    LocationsUp[0] = new Vector2Int(-1,0);
                    LocationsUp[1] = new Vector2Int(-1,-1);
                    LocationsUp[2] = new Vector2Int(0,-1);
                    LocationsUp[3] = new Vector2Int(1,-1);
                    LocationsUp[4] = new Vector2Int(1, 0);
                    break;
                case RangeType.FullSurround:
                    LocationsUp = new Vector2Int[8];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(-1, 0);
                    LocationsUp[1] = new Vector2Int(-1, -1);
                    LocationsUp[2] = new Vector2Int(0, -1);
                    LocationsUp[3] = new Vector2Int(1, -1);
                    LocationsUp[4] = new Vector2Int(1, 0);
                    LocationsUp[5] = new Vector2Int(1, 1);
                    LocationsUp[6] = new Vector2Int(0, 1);
                    LocationsUp[7] = new Vector2Int(-1, 1);

                    
                    break;
                case RangeType.Self:
                    LocationsUp = new Vector2Int[1];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(0, 0);

                    break;
                case RangeType.SidewaysPair:

                    LocationsUp = new Vector2Int[2];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(-1,0);
                    LocationsUp[1] = new Vector2Int(1, 0);

                    break;
                // The tags split the two diagonals: group 1 runs up-left to down-right, and group
                // 2 runs up-right to down-left.
                case RangeType.DiagonalCross:
                    LocationsUp = new Vector2Int[4];
                    AttackSetUp = new int[LocationsUp.Length];
                    AttackSetUp[0] = 1;
                    AttackSetUp[1] = 1;
                    AttackSetUp[2] = 2;
                    AttackSetUp[3] = 2;

                    LocationsUp[0] = new Vector2Int(-1, -1);
                    LocationsUp[1] = new Vector2Int(1, 1);
                    LocationsUp[2] = new Vector2Int(1, -1);
                    LocationsUp[3] = new Vector2Int(-1, 1);

                    break;
                // Same tiles as Facing, but HasDiffForRange stays true here.
                case RangeType.FacingColumn:
                    LocationsUp = new Vector2Int[Range];
                    AttackSetUp = new int[LocationsUp.Length];

                    for (int X = 1; X < Range+1; X++)
                    {
                        LocationsUp[INDEX] = new Vector2Int(0, -1*X);
                        INDEX++;
                    }

                    break;
                // Same single origin tile as Self.
                case RangeType.SelfTeam:
                    LocationsUp = new Vector2Int[1];
                    AttackSetUp = new int[LocationsUp.Length];

                    LocationsUp[0] = new Vector2Int(0, 0);
                    break;
            }

            // Any RangeType not listed above leaves LocationsUp null, so this line throws a
            // NullReferenceException.
            LocationsRight = new Vector2Int[LocationsUp.Length];
            AttackSetRight = new int[LocationsUp.Length];
            // Rotates (x, y) to (-y, x), e.g. forward (0,-1) becomes (1,0). AttackSetRight is
            // copied from AttackSetUp.
            for (int X = 0; X < LocationsUp.Length; X++)
            {
                LocationsRight[X] = new Vector2Int(LocationsUp[X].Y * -1, LocationsUp[X].X);
                AttackSetRight[X] = AttackSetUp[X];
            }

            // Each case sizes AttackSetUp from LocationsUp, so this check only catches a case that
            // breaks that pairing.
            if(AttackSetUp.Length != LocationsUp.Length)
            {
                throw new Exception("jf");
            }
        }

        /// <summary>
        /// Seeds the box with the origin tile, then widens it for each tile; minimums are inclusive
        /// and maximums exclusive. Facing at range 3 gives X from 0 to 1 and Y from −3 to 1, a 1 by
        /// 4 area.
        /// </summary>
        public void GetUpardsArraySize(out int MinX, out int MaxX, out int MinY, out int MaxY)
        {
            MinX = 0;
            MaxX = 1;
            MinY = 0;
            MaxY = 1;

            for (int X = 0; X < LocationsUp.Length; X++)
            {
                if (LocationsUp[X].X < MinX)
                    MinX = LocationsUp[X].X;
                if (LocationsUp[X].X + 1 > MaxX)
                    MaxX = LocationsUp[X].X + 1;
                if (LocationsUp[X].Y < MinY)
                    MinY = LocationsUp[X].Y;
                if (LocationsUp[X].Y + 1 > MaxY)
                    MaxY = LocationsUp[X].Y + 1;
            }
        }
    }
}
