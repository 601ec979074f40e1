/*
 * Paces one enemy's turns and, for enemies with a fixed move sequence, walks that sequence step by
 * step. CurrentTurn cycles from 0 to TimeBetweenMoves + ConsecutiveMoves − 1, and the enemy acts
 * only once it reaches TimeBetweenMoves. StartTurn advances the turn phase and, for sequences, the
 * current step. GetNextMovePosition turns that step into a tile, and JustAttacked or SubtractMove
 * step it back so an attack or blocked move doesn't lose the step. GetNextMovePosition must
 * therefore run only after StartTurn has chosen a valid step.
 */
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.MapStatus;
using GalvoVio;
using GalvoVio.Buttons;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.Characters.AI
{
    class AttackMoveCycler
    {
        /// <summary>
        /// Every timing and sequence read uses this profile; in the BeatenFirstRoom tutorial it is
        /// a new profile built from the passed one, with its own Left-then-Right sequence.
        /// </summary>
        public EnemyProfile REF_enemyprofile;
        int CurrentTurn;

        public bool HasMoved;
        int CurrentMovementCycle;
        /// <summary>
        /// Running offset from the start position after each sequence step, built in the
        /// constructor and compared during drift recovery in GetNextMovePosition.
        /// </summary>
        List<Vector2Int> ThisMovementPattern;

        public AttackMoveCycler(EnemyProfile enemyprofile, Random rnd)
        {
            REF_enemyprofile = enemyprofile;
            if (enemyprofile.movesequence != null || TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
                {
                    REF_enemyprofile = new EnemyProfile(REF_enemyprofile);
                    REF_enemyprofile.SetUpMoveSequence(new MoveSequenceEntry(DirectionPressed.Left, false));
                    REF_enemyprofile.movesequence.Add(new MoveSequenceEntry(DirectionPressed.Right, false));                    
                }


                REF_enemyprofile.BlockDrift = false;
                // Both counters start at −1 so that their first increments land on 0.
                CurrentTurn = -1;
                CurrentMovementCycle = -1;
                if (REF_enemyprofile.movesequence != null)
                {
                    ThisMovementPattern = new List<Vector2Int>();

                    Vector2Int StartPos = new Vector2Int(0, 0);
                    // Example: Right, Right, Up records (1,0), (2,0), (2,−1); a None step repeats
                    // the previous offset.
                    for (int i = 0; i < REF_enemyprofile.movesequence.Count; i++)
                    {
                        if (REF_enemyprofile.movesequence[i].direction == DirectionPressed.Up)
                        {
                            StartPos.Y -= 1;
                        }
                        else if (REF_enemyprofile.movesequence[i].direction == DirectionPressed.Down)
                        {
                            StartPos.Y += 1;
                        }
                        else if (REF_enemyprofile.movesequence[i].direction == DirectionPressed.Left)
                        {
                            StartPos.X -= 1;
                        }
                        else if (REF_enemyprofile.movesequence[i].direction == DirectionPressed.Right)
                        {
                            StartPos.X += 1;
                        }

                        ThisMovementPattern.Add(new Vector2Int(StartPos));
                    }
                }
            }
            else
            {
                // The value drawn from rnd survives only when TimeBetweenMoves is 0. Otherwise
                // Game1.Rnd picks −1 up to TimeBetweenMoves − 2, and −1 becomes the full cycle
                // length, which the first StartTurn wraps to 0. Example: TimeBetweenMoves 3 and
                // ConsecutiveMoves 1 give −1, 0 or 1, with −1 replaced by 4.
                if (enemyprofile.TimeBetweenMoves + enemyprofile.ConsecutiveMoves > 0)
                {
                    CurrentTurn = rnd.Next(0, enemyprofile.TimeBetweenMoves + enemyprofile.ConsecutiveMoves);

                    if (enemyprofile.TimeBetweenMoves > 0)
                    {
                        CurrentTurn = Game1.Rnd.Next(-1, enemyprofile.TimeBetweenMoves - 1);

                        if (CurrentTurn == -1)
                        {
                            CurrentTurn = enemyprofile.TimeBetweenMoves + enemyprofile.ConsecutiveMoves;
                        }
                    }
                }                    
            }

            if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.PVP || PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.PVPTest)
            {
                // CurrentTurn −2 becomes −1 on the first StartTurn, which is below
                // TimeBetweenMoves 0, so the enemy waits one turn. From then on CurrentTurn stays
                // at 0 or above and it acts every turn.
                if (enemyprofile.TimeBetweenMoves == 0)//Slower then quicker
                {
                    CurrentTurn = -2;
                }
            }


        }

        /// <summary>
        /// Steps the sequence back one, wrapping from the first step to the last, so the next
        /// StartTurn lands on the same step again.
        /// </summary>
        public void SubtractMove(EnemyProfile enemyprofile)
        {
            CurrentMovementCycle--;
            if (REF_enemyprofile.movesequence != null)
            {
                if (CurrentMovementCycle < 0)
                {
                    CurrentMovementCycle = REF_enemyprofile.movesequence.Count - 1;
                }
            }
        }

        /// <summary>
        /// Needs a non-null sequence and a CurrentMovementCycle set by StartTurn. Returns the
        /// neighbouring tile in the current step's direction with DidMove true if it isn't blocked.
        /// A None step or a blocked tile falls through to drift recovery, or else returns
        /// CurrentLocation with DidMove false.
        /// </summary>
        public Vector2Int GetNextMovePosition(Vector2Int CurrentLocation, out bool DidMove)
        {
            DidMove = false;
            switch (REF_enemyprofile.movesequence[CurrentMovementCycle].direction)
            {
                case DirectionPressed.Down:
                    if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(0, 1), false, false, false))
                    {
                        DidMove = true;
                        return CurrentLocation + new Vector2Int(0, 1);
                    }
                    break;
                case DirectionPressed.Left:
                    if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(-1, 0), false, false, false))
                    {
                        DidMove = true;
                        return CurrentLocation + new Vector2Int(-1, 0);
                    }
                    break;
                case DirectionPressed.Right:
                    if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(1, 0), false, false, false))
                    {
                        DidMove = true;
                        return CurrentLocation + new Vector2Int(1, 0);
                    }

                    break;
                case DirectionPressed.Up:
                    if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(0, -1), false, false, false))
                    {
                        DidMove = true;
                        return CurrentLocation + new Vector2Int(0, -1);
                    }
                    break;
            }
            

            // Drift recovery looks for another step whose running offset equals the current
            // step's. It searches later steps first, where the loop keeps going so the last match
            // wins, then earlier steps, where the shrinking loop bound makes the first match win.
            if (REF_enemyprofile.BlockDrift)
            {
                bool DidMoveYup = false;

                int nform = CurrentMovementCycle;
                for (int i = CurrentMovementCycle; i < ThisMovementPattern.Count; i ++)
                {
                    if (CurrentMovementCycle != i)
                    {
                        if (ThisMovementPattern[CurrentMovementCycle].CompareMatches(ThisMovementPattern[i]))
                        {
                            CurrentMovementCycle = i;
                            DidMoveYup = true;
                        }
                    }
                }

                if (!DidMoveYup)
                {
                    for (int i = 0; i < CurrentMovementCycle; i++)
                    {
                        if (CurrentMovementCycle != i)
                        {
                            if (ThisMovementPattern[CurrentMovementCycle].CompareMatches(ThisMovementPattern[i]))
                            {
                                CurrentMovementCycle = i;
                                DidMoveYup = true;
                            }
                        }
                    }
                }



                // If the matching step's move succeeds, the sequence continues from that step. If
                // it is blocked too, the saved index is restored.
                if (DidMoveYup)
                {
                    switch (REF_enemyprofile.movesequence[CurrentMovementCycle].direction)
                    {
                        case DirectionPressed.Down:
                            if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(0, 1), false, false, false))
                            {
                                DidMove = true;
                                return CurrentLocation + new Vector2Int(0, 1);
                            }
                            break;
                        case DirectionPressed.Left:
                            if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(-1, 0), false, false, false))
                            {
                                DidMove = true;
                                return CurrentLocation + new Vector2Int(-1, 0);
                            }
                            break;
                        case DirectionPressed.Right:
                            if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(1, 0), false, false, false))
                            {
                                DidMove = true;
                                return CurrentLocation + new Vector2Int(1, 0);
                            }

                            break;
                        case DirectionPressed.Up:
                            if (!CurrentMapStatus.IsThisBlocked(CurrentLocation + new Vector2Int(0, -1), false, false, false))
                            {
                                DidMove = true;
                                return CurrentLocation + new Vector2Int(0, -1);
                            }
                            break;
                    }

                    CurrentMovementCycle = nform;
                }
            }


            
            return CurrentLocation;
        }

        /// <summary>
        /// Returns 0 when the enemy acts this turn, otherwise the turns left until it does.
        /// StepAheadForRender first applies the increment the next StartTurn would make. Example
        /// with TimeBetweenMoves 2 and ConsecutiveMoves 1: CurrentTurn 0 gives 2, or 1 stepped
        /// ahead; CurrentTurn 2 stepped ahead wraps to 0 and gives 2.
        /// </summary>
        public int GetTurnsUntilMove(bool StepAheadForRender)
        {            
            if (StepAheadForRender)
            {
                int CurrentTurnV = CurrentTurn + 1;
                if (CurrentTurnV >= REF_enemyprofile.TimeBetweenMoves + REF_enemyprofile.ConsecutiveMoves)
                {
                    CurrentTurnV = 0;
                }

                if (CurrentTurnV >= REF_enemyprofile.TimeBetweenMoves)
                {
                    return 0;
                }
                else
                {
                    return REF_enemyprofile.TimeBetweenMoves - CurrentTurnV;
                }
            }
            else
            {
                if (CurrentTurn >= REF_enemyprofile.TimeBetweenMoves)
                {
                    return 0;
                }
                else
                {
                    return REF_enemyprofile.TimeBetweenMoves - CurrentTurn;
                }
            }
        }

        
        /// <summary>
        /// StartTurn advanced the sequence before the enemy chose to attack, so stepping back keeps
        /// the unused step for the next move.
        /// </summary>
        public void JustAttacked(bool WasOpportunistAttack)
        {
            CurrentMovementCycle--;
            if (REF_enemyprofile.movesequence != null)
            {
                if (CurrentMovementCycle < 0)
                {
                    CurrentMovementCycle = REF_enemyprofile.movesequence.Count - 1;
                }
            }
        }

        /// <summary>
        /// With no actions left nothing changes. CurrentTurn advances only on the first call of a
        /// turn, so later calls reuse its phase, while a sequence's step advances on every call
        /// made in the move phase. MovementTurns is set to TotalMovesPerTurn only when a move will
        /// happen and is otherwise left as passed. A None step gives WillMove false. A cycle length
        /// of 0 wraps to 0 each turn, so the enemy acts every turn.
        /// </summary>
        public void StartTurn(out bool WillMove, ref int MovementTurns, bool IsFirstMoveOfThisTurn, bool HasActionsLeft)
        {
            if (HasActionsLeft == false)
            {
                WillMove = false;
                return;
            }

            if (IsFirstMoveOfThisTurn)
            {
                CurrentTurn += 1;
                if (CurrentTurn >= REF_enemyprofile.TimeBetweenMoves + REF_enemyprofile.ConsecutiveMoves)
                {
                    CurrentTurn = 0;
                }
            }

            if (REF_enemyprofile.movesequence != null)
            {
                if (CurrentTurn < REF_enemyprofile.TimeBetweenMoves)
                {
                    WillMove = false;
                    return;
                }
                else
                {
                    CurrentMovementCycle += 1;
                    if (CurrentMovementCycle >= REF_enemyprofile.movesequence.Count)
                    {
                        CurrentMovementCycle = 0;
                    }

                    WillMove = false;
                    if (REF_enemyprofile.movesequence[CurrentMovementCycle].direction != DirectionPressed.None)
                    {
                        WillMove = true;
                        MovementTurns = REF_enemyprofile.TotalMovesPerTurn;
                        return;
                    }
                }                

                
            }
            else
            {
                WillMove = false;
                if (CurrentTurn >= REF_enemyprofile.TimeBetweenMoves)
                {
                    MovementTurns = REF_enemyprofile.TotalMovesPerTurn;
                    WillMove = true;

                    return;
                }
            }
        }


    }
}
