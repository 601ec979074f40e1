/*
 * Grid targeting and movement for units, including units whose footprint spans a block of tiles.
 * GetEnemyToAttack gathers candidate target tiles from adjacent neighbours, from straight lines
 * for ranged attackers, or from the ring around a large footprint.
 * GetMoveToLocationSpecialCollision picks a random neighbour whose whole footprint is clear.
 * MoveUnitAwayFromHere and AddUnitHere clear or write the same footprint tiles in the shared map
 * grid, so all three depend on one footprint shape.
 */
using System.Collections.Generic;
using DecksAndDungeons.GamePlay;
using GalvoVio;
using GalvoVio.Buttons;

namespace DecksAndDungeons.GamePlay.AttackPattern
{
	internal class TargetFinder
    {
        /// <summary>
        /// Later steps replace the list built earlier, so the last rule that applies wins: a
        /// non-zero pathfinding type overrides both the neighbour list and the straight-line list.
        /// </summary>
        internal static List<MapStatus.TileStatus> GetEnemyToAttack(Vector2Int CurrentlyOnThisTile, bool GetPlayer, EnemyProfile thisenemy)
        {
            // Diagonal targeting is honoured only in the premium PC build; elsewhere it stays off
            // whatever the enemy's setting.
            bool IncludeDiagonals = false;
            if (DebugFlags.IsPremiumPCVersion)
            {
                IncludeDiagonals = thisenemy.AllowDIagonalAttacks;
            }

            List<MapStatus.TileStatus> list = CurrentMapStatus.GetUnitsAroundHere(CurrentlyOnThisTile, GetPlayerCharacters: true, IncludeDiagonals);
            // Ranged enemies without diagonals look along the four straight lines up to
            // AttackRange tiles, and each call appends its matches to the same list.
            if (DebugFlags.IsPremiumPCVersion && thisenemy.AttackRange > 1 && !IncludeDiagonals)
            {
                list = new List<MapStatus.TileStatus>();
                CurrentMapStatus.GetTargetLine(ref list, DirectionPressed.Down, CurrentlyOnThisTile, thisenemy.AttackRange,
                    thisenemy.MustHaveLineOfSight, GetPlayer, OnlyAddTilesWithMonsters: true);
                CurrentMapStatus.GetTargetLine(ref list, DirectionPressed.Left, CurrentlyOnThisTile, thisenemy.AttackRange,
                    thisenemy.MustHaveLineOfSight, GetPlayer, OnlyAddTilesWithMonsters: true);
                CurrentMapStatus.GetTargetLine(ref list, DirectionPressed.Right, CurrentlyOnThisTile, thisenemy.AttackRange,
                    thisenemy.MustHaveLineOfSight, GetPlayer, OnlyAddTilesWithMonsters: true);
                CurrentMapStatus.GetTargetLine(ref list, DirectionPressed.Up, CurrentlyOnThisTile, thisenemy.AttackRange,
                    thisenemy.MustHaveLineOfSight, GetPlayer, OnlyAddTilesWithMonsters: true);
            }

            // Large-footprint units target the ring around their footprint. A tile stays only if
            // it holds a unit whose player flag matches GetPlayer, so empty tiles and units on the
            // wrong side are dropped.
            if (thisenemy.pathfindingtype != 0)
            {
                list = GetAllTilesAroundThis(CurrentlyOnThisTile, IncludeDiagonals, thisenemy.pathfindingtype);
                // Iterating backwards keeps RemoveAt from shifting tiles that are still to be
                // checked.
                for (int i = list.Count - 1; i > -1; i--)
                {
                    if (list[i].monsterrenderer != null)
                    {
                        if (list[i].monsterrenderer.IsPlayerCharacter != GetPlayer)
                        {
                            list.RemoveAt(i);
                        }
                    }
                    else
                    {
                        list.RemoveAt(i);
                    }
                }
            }

            return list;
        }

        internal static Vector2Int GetMoveToLocationSpecialCollision(Vector2Int CurrentlyOnThisTile, FootPrintSize_AndPathFinding pathfidingtype, MovementType movementtype, System.Random RND, Hero.MonsterRenderer monsterrenderer, bool CanMoveDiagonally = false)
        {
            // First pass: drop blocked neighbours and neighbours held by any unit other than the
            // mover, so a tile the mover already covers remains a candidate.
            List<MapStatus.TileStatus> surroundingLocations = CurrentMapStatus.GetSurroundingLocations(CurrentlyOnThisTile, CanMoveDiagonally);
            for (int i = surroundingLocations.Count - 1; i > -1; i--)
            {
                if (CurrentMapStatus.IsThisBlocked(surroundingLocations[i].TileLocation, false, true, true))
                {
                    surroundingLocations.RemoveAt(i);
                    continue;
                }

                if (surroundingLocations[i].monsterrenderer != null)
                {
                    if (surroundingLocations[i].monsterrenderer != monsterrenderer)
                    {
                        surroundingLocations.RemoveAt(i);
                    }
                }
            }

            // Second pass: a candidate survives only if every tile its footprint would cover is
            // unblocked. Tiles the mover itself already occupies are skipped.
            for (int i = surroundingLocations.Count - 1; i > -1; i--)
            {
                List<MapStatus.TileStatus> thisFootPrint = GetThisFootPrint(surroundingLocations[i].TileLocation, pathfidingtype);
                bool Removed = false;

                for (int j = thisFootPrint.Count - 1; j > -1; j--)
                {
                    if (!Removed && thisFootPrint[j].monsterrenderer != null && !(thisFootPrint[j].monsterrenderer != monsterrenderer))
                    {
                        continue;
                    }

                    // Removed makes sure a candidate is removed at most once, even when several
                    // of its footprint tiles are blocked.
                    if (!Removed && CurrentMapStatus.IsThisBlocked(thisFootPrint[j].TileLocation, CanMoveDiagonally, false, false))
                    {
                        Removed = true;
                        surroundingLocations.RemoveAt(i);
                    }
                }
            }

            // Next's upper bound is exclusive, so every surviving candidate can be chosen; null
            // tells the caller that no move is possible.
            if (surroundingLocations.Count > 0)
            {
                return surroundingLocations[RND.Next(0, surroundingLocations.Count)].TileLocation;
            }

            return null;
        }

        /// <summary>
        /// The footprint is columns X-1 to X+1 and rows Y-1 to Y, six tiles around the middle of
        /// row Y. Tiles outside the playable bounds are left out, so near an edge the list is
        /// shorter.
        /// </summary>
        private static List<MapStatus.TileStatus> GetThisFootPrint(Vector2Int location, FootPrintSize_AndPathFinding FootPrintType)
        {
            List<MapStatus.TileStatus> list = new List<MapStatus.TileStatus>();
            int MinX = -1;
            int EndX = 2;
            int MinY = -1;
            int EndY = 1;
            for (int i = MinX; i < EndX; i++)
            {
                for (int j = MinY; j < EndY; j++)
                {
                    // Bounds are strict on both sides, so the border at TopLeft and the last two
                    // indices up to BottomRight never enter the list.
                    if (location.X + i > TileMath.TopLeft.X && location.X + i < TileMath.BottomRight.X - 1 && location.Y + j > TileMath.TopLeft.Y &&
                        location.Y + j < TileMath.BottomRight.Y - 1)
                    {
                        list.Add(CurrentMapStatus.currentmaptiles[location.X + i, location.Y + j]);
                    }
                }
            }

            return list;
        }

        internal static void MoveUnitAwayFromHere(Vector2Int location, FootPrintSize_AndPathFinding FootPrintType, Hero.MonsterRenderer removethis)
        {
            List<MapStatus.TileStatus> thisFootPrint = GetThisFootPrint(location, FootPrintType);
            for (int i = 0; i < thisFootPrint.Count; i++)
            {
                CurrentMapStatus.RemoveThisUnitFromTile(thisFootPrint[i].TileLocation, removethis);
            }
        }

        internal static void AddUnitHere(Vector2Int location, FootPrintSize_AndPathFinding FootPrintType, Hero.MonsterRenderer monsterrend,
            bool AllowOverwritePlayerUnit)
        {
            List<MapStatus.TileStatus> thisFootPrint = GetThisFootPrint(location, FootPrintType);
            for (int i = 0; i < thisFootPrint.Count; i++)
            {
                // The anchor tile is skipped, so only the other footprint tiles are marked with
                // the renderer here.
                if (!thisFootPrint[i].TileLocation.CompareMatches(location))
                {
                    CurrentMapStatus.AddUnitHere(thisFootPrint[i].TileLocation, monsterrend, AllowOverwritePlayerUnit);
                }
            }
        }

        /// <summary>
        /// Builds the ring bordering a footprint: one row above and one row below across the
        /// footprint's three columns, then columns two to the left and right. For X3_Y2 at (5,5)
        /// without diagonals this gives rows 3 and 6 at X 4 to 6, plus X 3 and 7 at rows 4 and 5,
        /// ten tiles in all.
        /// </summary>
        private static List<MapStatus.TileStatus> GetAllTilesAroundThis(Vector2Int location, bool AllowDiagonals, FootPrintSize_AndPathFinding FootPrintType)
        {
            List<MapStatus.TileStatus> list = new List<MapStatus.TileStatus>();
            int num = -1;
            int num2 = 2;
            int num3 = -1;
            if (FootPrintType == FootPrintSize_AndPathFinding.X3_Y2)
            {
                num3 = -2;
            }

            for (int i = num; i < num2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int num4 = 1;
                    if (j == 0)
                    {
                        num4 = num3;
                    }

                    if (location.X + i > TileMath.TopLeft.X && location.X + i < TileMath.BottomRight.X - 1 && location.Y + num4 > TileMath.TopLeft.Y &&
                        location.Y + num4 < TileMath.BottomRight.Y - 1)
                    {
                        list.Add(CurrentMapStatus.currentmaptiles[location.X + i, location.Y + num4]);
                    }
                }
            }

            // With diagonals, the side columns extend one row further in each direction, which
            // adds the four corner tiles.
            int num5 = 0;
            if (AllowDiagonals)
            {
                num3--;
                num5++;
            }

            num--;
            for (int k = num5; k > num3; k--)
            {
                for (int l = 0; l < 2; l++)
                {
                    int num6 = num;
                    if (l == 0)
                    {
                        num6 = num2;
                    }

                    if (location.X + num6 > TileMath.TopLeft.X && location.X + num6 < TileMath.BottomRight.X - 1 && location.Y + k > TileMath.TopLeft.Y &&
                        location.Y + k < TileMath.BottomRight.Y - 1)
                    {
                        list.Add(CurrentMapStatus.currentmaptiles[location.X + num6, location.Y + k]);
                    }
                }
            }

            return list;
        }
    }
}
