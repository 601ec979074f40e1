/*
 * Picks and moves the attack tile that a gamepad selects, working with offsets from the hero's
 * tile rather than map positions. FindClosest makes the first choice when a direction is pressed:
 * among icons on that side of the hero, it takes the nearest row or column, then the one closest
 * to the hero's own axis. TryToNavigateGrid then steps the selection along its current row or
 * column. Both skip icons whose tile lies outside the play area or is a wall or hole, and both
 * write their result into the caller's ref Vector2Int.
 */
using System;
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Buttons;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
    class ControllerAttackSelection
    {
        /// <summary>
        /// Writes the choice into ControllerSelectedTarget and leaves it unchanged if no icon
        /// qualifies anywhere. Tiles are found from HeroManager.herorenderer.CurrentlyOnThisTile,
        /// not from a passed location.
        /// </summary>
        internal static void FindClosest(DirectionPressed facingthisway, List<AttackIcon> attackicons, ref Vector2Int ControllerSelectedTarget)
        {
            bool FoundOne = false;
            // Potentials collects the qualifying icons on the pressed side; index is the position
            // of the best one in that list.
            List<AttackIcon> Potentials = new List<AttackIcon>();
            int index = 0;

            // Up keeps icons with a negative Y offset whose tile is open and inside the play area.
            if (facingthisway == DirectionPressed.Up)
            {
                for (int i = 0; i < attackicons.Count; i++)
                {
                    if (attackicons[i].Offset.Y < 0)
                    {
                        // An offset becomes a map tile by adding the hero's tile: offset (0,-1)
                        // with the hero at (3,4) checks tile (3,3).
                        if (TileMath.ThisIsInThePlayArea(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile))
                        {
                            if (CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile) == false)
                            {
                                Potentials.Add(attackicons[i]);
                            }
                        }
                    }
                }

                // The largest Y wins, which is the row nearest the hero. Within a row the smaller
                // |X| wins, and an exact tie keeps the earlier icon. Example: (1,-1), (0,-2),
                // (-1,-1), (0,-1) gives (0,-1), because row -1 beats row -2 and |0| beats |1|,
                // while (-1,-1) only ties (1,-1) and so loses to it.
                if (Potentials.Count > 0)
                {
                    FoundOne = true;
                    index = 0;
                    int HoriOfCurrentClosest = Potentials[0].Offset.X;
                    int VertOfCurrentClosest = Potentials[0].Offset.Y;

                    for (int i = 0; i < Potentials.Count; i++)
                    {
                        if (VertOfCurrentClosest < Potentials[i].Offset.Y)
                        {
                            index = i;
                            HoriOfCurrentClosest = Potentials[i].Offset.X;
                            VertOfCurrentClosest = Potentials[i].Offset.Y;
                        }
                        else if (VertOfCurrentClosest == Potentials[i].Offset.Y)
                        {
                            if (Math.Abs(Potentials[i].Offset.X) < Math.Abs(HoriOfCurrentClosest))
                            {
                                index = i;
                                HoriOfCurrentClosest = Potentials[i].Offset.X;
                                VertOfCurrentClosest = Potentials[i].Offset.Y;
                            }
                        }
                    }

                    ControllerSelectedTarget = new Vector2Int(Potentials[index].Offset);
                }

            }
            else if (facingthisway == DirectionPressed.Left)
            {
                // Left mirrors Up on the other axis. It keeps negative X, prefers the largest X
                // (the nearest column), then the smaller |Y|. Example: (-2,0) and (-1,3) give
                // (-1,3), since column -1 is nearer even though that icon is further off the
                // hero's row.
                for (int i = 0; i < attackicons.Count; i++)
                {
                    if (attackicons[i].Offset.X < 0)
                    {
                        if (TileMath.ThisIsInThePlayArea(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile))
                        {
                            if (CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile) == false)
                            {
                                Potentials.Add(attackicons[i]);
                            }
                        }
                    }
                }


                if (Potentials.Count > 0)
                {
                    FoundOne = true;

                    index = 0;
                    int HoriOfCurrentClosest = Potentials[0].Offset.X;
                    int VertOfCurrentClosest = Potentials[0].Offset.Y;

                    for (int i = 0; i < Potentials.Count; i++)
                    {
                        if (HoriOfCurrentClosest < Potentials[i].Offset.X)
                        {
                            index = i;
                            HoriOfCurrentClosest = Potentials[i].Offset.X;
                            VertOfCurrentClosest = Potentials[i].Offset.Y;
                        }
                        else if (HoriOfCurrentClosest == Potentials[i].Offset.X)
                        {
                            if (Math.Abs(Potentials[i].Offset.Y) < Math.Abs(VertOfCurrentClosest))
                            {
                                index = i;
                                HoriOfCurrentClosest = Potentials[i].Offset.X;
                                VertOfCurrentClosest = Potentials[i].Offset.Y;
                            }
                        }
                    }
                    ControllerSelectedTarget = new Vector2Int(Potentials[index].Offset);
                }
            }
            else if (facingthisway == DirectionPressed.Down)
            {
                // Down keeps positive Y and prefers the smallest Y, then the smaller |X|. index
                // still holds 0 from its declaration, which matches Potentials[0] as the starting
                // best.
                for (int i = 0; i < attackicons.Count; i++)
                {
                    if (attackicons[i].Offset.Y > 0)
                    {
                        if (TileMath.ThisIsInThePlayArea(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile))
                        {
                            if (CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile) == false)
                            {
                                Potentials.Add(attackicons[i]);
                            }
                        }
                    }
                }


                if (Potentials.Count > 0)
                {
                    FoundOne = true;
                    int HoriOfCurrentClosest = Potentials[0].Offset.X;
                    int VertOfCurrentClosest = Potentials[0].Offset.Y;
                    for (int i = 0; i < Potentials.Count; i++)
                    {
                        if (VertOfCurrentClosest > Potentials[i].Offset.Y)
                        {
                            index = i;
                            HoriOfCurrentClosest = Potentials[i].Offset.X;
                            VertOfCurrentClosest = Potentials[i].Offset.Y;

                        }
                        else if (VertOfCurrentClosest == Potentials[i].Offset.Y)
                        {
                            if (Math.Abs(Potentials[i].Offset.X) < Math.Abs(HoriOfCurrentClosest))
                            {
                                index = i;
                                HoriOfCurrentClosest = Potentials[i].Offset.X;
                                VertOfCurrentClosest = Potentials[i].Offset.Y;
                            }

                        }
                    }
                    ControllerSelectedTarget = new Vector2Int(Potentials[index].Offset);
                }

            }
            else if (facingthisway == DirectionPressed.Right)
            {
                // Right keeps positive X and prefers the smallest X, then the smaller |Y|.
                // Example: (2,0), (1,-1), (1,1) gives (1,-1); (1,1) ties it on both X and |Y| and
                // loses to the earlier entry.
                for (int i = 0; i < attackicons.Count; i++)
                {
                    if (attackicons[i].Offset.X > 0)
                    {
                        if (TileMath.ThisIsInThePlayArea(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile))
                        {
                            if (CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile) == false)
                            {
                                Potentials.Add(attackicons[i]);
                            }
                        }
                    }
                }



                if (Potentials.Count > 0)
                {
                    FoundOne = true;

                    index = 0;
                    int HoriOfCurrentClosest = Potentials[0].Offset.X;
                    int VertOfCurrentClosest = Potentials[0].Offset.Y;

                    for (int i = 0; i < Potentials.Count; i++)
                    {
                        if (HoriOfCurrentClosest > Potentials[i].Offset.X)
                        {

                            index = i;
                            HoriOfCurrentClosest = Potentials[i].Offset.X;
                            VertOfCurrentClosest = Potentials[i].Offset.Y;
                        }
                        else if (HoriOfCurrentClosest == Potentials[i].Offset.X)
                        {

                            if (Math.Abs(Potentials[i].Offset.Y) < Math.Abs(VertOfCurrentClosest))
                            {
                                index = i;
                                HoriOfCurrentClosest = Potentials[i].Offset.X;
                                VertOfCurrentClosest = Potentials[i].Offset.Y;
                            }
                        }
                    }
                    ControllerSelectedTarget = new Vector2Int(Potentials[index].Offset);

                }
            }

            // If no icon lies on the pressed side, or the direction is not one of the four
            // handled, the first qualifying icon in list order is taken. If none qualifies at all,
            // the selection stays as it was.
            if (FoundOne == false)
            {
                if (attackicons.Count > 0)
                {
                    for (int i = 0; i < attackicons.Count; i++)
                    {
                        if (TileMath.ThisIsInThePlayArea(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile))
                        {
                            if (CurrentMapStatus.IsWallOrHole(attackicons[i].Offset + HeroManager.herorenderer.CurrentlyOnThisTile) == false)
                            {
                                ControllerSelectedTarget = new Vector2Int(attackicons[i].Offset);
                                return;
                            }
                        }
                    }
                }


            }
            else
            {

                if (attackicons.Count == 0)
                {
                    ControllerSelectedTarget = null;
                }
            }

        }
        /// <summary>
        /// Moves the selection one step, but only along its current line. Right and Left search the
        /// same row, Up searches the same column for a smaller Y, and every other direction
        /// searches the same column for a larger Y. The nearest candidate wins, and on equal
        /// distance the earliest in the list wins. Tiles here are found from HeroLocation.
        /// </summary>
        internal static void TryToNavigateGrid(ref Vector2Int CurrentSelectedOffset, List<AttackIcon> attackicons, DirectionPressed direction, Vector2Int HeroLocation)
        {
            if (ReferenceEquals(CurrentSelectedOffset, null))
            {

                return;
            }
            // Idex at -1 means nothing has been found yet, so the first candidate is taken
            // whatever ShortestDist holds.
            int ShortestDist = -1;
            int Idex = -1;
            for (int i = 0; i < attackicons.Count; i++)
            {
                if (TileMath.ThisIsInThePlayArea(HeroLocation + attackicons[i].Offset))
                {
                    if (CurrentMapStatus.IsWallOrHole(HeroLocation + attackicons[i].Offset) == false)

                    {
                        // Example: selection (0,-1), Right, icons (1,-1), (2,-1) and (1,0). Only
                        // the first two share row -1; their distances are 1 and 2, so (1,-1) is
                        // chosen. (1,0) can never be reached with Right from row -1.
                        if (direction == DirectionPressed.Right)
                        {
                            if (attackicons[i].Offset.Y == CurrentSelectedOffset.Y)
                            {
                                if (attackicons[i].Offset.X > CurrentSelectedOffset.X)
                                {
                                    if (Idex == -1 || ShortestDist > (attackicons[i].Offset.X - CurrentSelectedOffset.X))
                                    {
                                        Idex = i;
                                        ShortestDist = (attackicons[i].Offset.X - CurrentSelectedOffset.X);
                                    }
                                }
                            }
                        }
                        else if (direction == DirectionPressed.Left)
                        {
                            if (attackicons[i].Offset.Y == CurrentSelectedOffset.Y)
                            {
                                if (attackicons[i].Offset.X < CurrentSelectedOffset.X)
                                {
                                    if (Idex == -1 || ShortestDist > (CurrentSelectedOffset.X - attackicons[i].Offset.X))
                                    {
                                        Idex = i;
                                        ShortestDist = (CurrentSelectedOffset.X - attackicons[i].Offset.X);
                                    }
                                }
                            }
                        }
                        else if (direction == DirectionPressed.Up)
                        {
                            // Up treats a smaller Y as upward, the same side that FindClosest uses
                            // for Up.
                            if (attackicons[i].Offset.X == CurrentSelectedOffset.X)
                            {
                                if (attackicons[i].Offset.Y < CurrentSelectedOffset.Y)
                                {
                                    if (Idex == -1 || ShortestDist > (CurrentSelectedOffset.Y - attackicons[i].Offset.Y))
                                    {
                                        Idex = i;
                                        ShortestDist = (CurrentSelectedOffset.Y - attackicons[i].Offset.Y);
                                    }
                                }
                            }

                        }
                        else if (attackicons[i].Offset.X == CurrentSelectedOffset.X)
                        {

                            if (attackicons[i].Offset.Y > CurrentSelectedOffset.Y)
                            {
                                if (Idex == -1 || ShortestDist > (attackicons[i].Offset.Y - CurrentSelectedOffset.Y))
                                {
                                    Idex = i;
                                    ShortestDist = attackicons[i].Offset.Y - CurrentSelectedOffset.Y;
                                }
                            }
                        }
                    }
                }
            }

            // The selection changes, and the click plays, only when a candidate was found;
            // pressing toward an empty side changes nothing and makes no sound.
            if (Idex > -1)
            {
                CurrentSelectedOffset = new Vector2Int(attackicons[Idex].Offset);
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.PopClick, -0.5f, 0.2f, 0);
            }
        }


        /// <summary>
        /// Collects icons with X greater than StartPoint.X and prefers the smallest X. It returns
        /// an index into that filtered list, not into attackicons, or -1 when the list is empty.
        /// </summary>
        private static int GetNearestOnRight(Vector2Int StartPoint, List<AttackIcon> attackicons)
        {
            int Idex = -1;
            List<AttackIcon> Target = new List<AttackIcon>();
            for (int i = 0; i < attackicons.Count; i++)
            {
                if (attackicons[i].Offset.X > StartPoint.X)
                {
                    Target.Add(attackicons[i]);
                }

            }
            // Entry 0 is the starting best, so a list with one entry returns 0.
            if (Target.Count > 0)
            {
                Idex = 0;
                int HoriOfCurrentClosest = Target[0].Offset.X;
                int VertOfCurrentClosest = Target[0].Offset.Y;
                for (int i = StartPoint.X; i < Target.Count; i++)
                {
                    if (HoriOfCurrentClosest > Target[i].Offset.X)
                    {
                        Idex = i;
                        HoriOfCurrentClosest = Target[i].Offset.X;
                        VertOfCurrentClosest = Target[i].Offset.Y;

                    }
                    else if (HoriOfCurrentClosest == Target[i].Offset.X)
                    {
                        if (Math.Abs(StartPoint.Y - Target[i].Offset.Y) < Math.Abs(VertOfCurrentClosest))
                        {
                            Idex = i;
                            HoriOfCurrentClosest = Target[i].Offset.X;
                            VertOfCurrentClosest = StartPoint.Y - Target[i].Offset.Y;
                        }

                    }
                }
            }

            return Idex;
        }
        /// <summary>
        /// Collects icons with X below StartPoint.X and prefers the largest X. The index again
        /// refers to the filtered list, and is -1 when the list is empty.
        /// </summary>
        private static int GetNearestOnLeft(Vector2Int StartPoint, List<AttackIcon> attackicons)
        {
            int Idex = -1;
            List<AttackIcon> Target = new List<AttackIcon>();
            for (int i = 0; i < attackicons.Count; i++)
            {
                if (attackicons[i].Offset.X < StartPoint.X)
                {
                    Target.Add(attackicons[i]);
                }

            }
            if (Target.Count > 0)
            {
                Idex = 0;
                int HoriOfCurrentClosest = Target[0].Offset.X;
                int VertOfCurrentClosest = Target[0].Offset.Y;
                for (int i = StartPoint.X; i < Target.Count; i++)
                {
                    if (HoriOfCurrentClosest < Target[i].Offset.X)
                    {
                        Idex = i;
                        HoriOfCurrentClosest = Target[i].Offset.X;
                        VertOfCurrentClosest = Target[i].Offset.Y;

                    }
                    else if (HoriOfCurrentClosest == Target[i].Offset.X)
                    {
                        if (Math.Abs(StartPoint.Y - StartPoint.Y - Target[i].Offset.Y) < Math.Abs(VertOfCurrentClosest))
                        {
                            Idex = i;
                            HoriOfCurrentClosest = Target[i].Offset.X;
                            VertOfCurrentClosest = StartPoint.Y - StartPoint.Y - Target[i].Offset.Y;
                        }

                    }
                }
            }

            return Idex;
        }

        /// <summary>
        /// Collects icons with Y below StartPoint.Y and prefers the largest Y. It returns an index
        /// into the filtered list, or -1 when the list is empty.
        /// </summary>
        private static int GetNearestOnUp(Vector2Int StartPoint, List<AttackIcon> attackicons)
        {
            int Idex = -1;
            List<AttackIcon> Target = new List<AttackIcon>();
            for (int i = 0; i < attackicons.Count; i++)
            {
                if (attackicons[i].Offset.Y < StartPoint.Y)
                {
                    Target.Add(attackicons[i]);
                }

            }
            if (Target.Count > 0)
            {
                Idex = 0;
                int HoriOfCurrentClosest = Target[0].Offset.X;
                int VertOfCurrentClosest = Target[0].Offset.Y;
                for (int i = StartPoint.X; i < Target.Count; i++)
                {
                    if (VertOfCurrentClosest < Target[i].Offset.Y)
                    {
                        Idex = i;
                        HoriOfCurrentClosest = Target[i].Offset.X;
                        VertOfCurrentClosest = Target[i].Offset.Y;

                    }
                    else if (VertOfCurrentClosest == Target[i].Offset.Y)
                    {
                        if (Math.Abs(StartPoint.X - StartPoint.X - Target[i].Offset.Y) < Math.Abs(HoriOfCurrentClosest))
                        {
                            Idex = i;
                            VertOfCurrentClosest = Target[i].Offset.Y;
                            HoriOfCurrentClosest = StartPoint.X - StartPoint.X - Target[i].Offset.X;
                        }

                    }
                }
            }

            return Idex;
        }

        /// <summary>
        /// Collects icons with X above StartPoint.X and prefers the smallest Y. It returns an index
        /// into the filtered list, or -1 when the list is empty.
        /// </summary>
        private static int GetNearestOnDown(Vector2Int StartPoint, List<AttackIcon> attackicons)
        {
            int Idex = -1;
            List<AttackIcon> Target = new List<AttackIcon>();
            for (int i = 0; i < attackicons.Count; i++)
            {
                if (attackicons[i].Offset.X > StartPoint.X)
                {
                    Target.Add(attackicons[i]);
                }

            }
            if (Target.Count > 0)
            {
                Idex = 0;
                int HoriOfCurrentClosest = Target[0].Offset.X;
                int VertOfCurrentClosest = Target[0].Offset.Y;
                for (int i = StartPoint.X; i < Target.Count; i++)
                {
                    if (VertOfCurrentClosest > Target[i].Offset.Y)
                    {
                        Idex = i;
                        HoriOfCurrentClosest = Target[i].Offset.X;
                        VertOfCurrentClosest = Target[i].Offset.Y;

                    }
                    else if (VertOfCurrentClosest == Target[i].Offset.Y)
                    {
                        if (Math.Abs(StartPoint.Y - Target[i].Offset.Y) < Math.Abs(VertOfCurrentClosest))
                        {
                            Idex = i;
                            VertOfCurrentClosest = Target[i].Offset.Y;
                            HoriOfCurrentClosest = StartPoint.Y;
                        }
                    }
                }
            }

            return Idex;
        }

    }
}
