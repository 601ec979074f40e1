/*
 * Runs one enemy's actions within a turn, choosing between attacking a reachable target and
 * moving. An AttackMoveCycler supplies the turn timing and sequence steps, and the caller's
 * TurnStatus counts actions. StartTurnAndDoNextAction runs once per round: the first round starts
 * the turn in TurnStatus, and later rounds draw on the actions that remain. Sequence enemies
 * follow their steps, while the others move to a random nearby tile. BlockedTurn, set when a turn
 * starts with no movement turns, makes CheckOpporunistAttack decline.
 */
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.AttackPattern;
using System;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.Enemy_Data;
using DecksAndDungeons.GamePlay.Characters.Hero;
using GalvoVio;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.Characters.Specials;
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay.Particles;

namespace DecksAndDungeons.GamePlay.Characters.AI
{
    class EnemyAI
    {
        public AttackMoveCycler attackcycler;
        public AttackValues attackvalues;
        int MoveCycles;
        public  SpecialController specialcontroller;
        bool BlockedTurn = false;
        public EnemyAI(EnemyProfile enemyprofile)
        {
            attackvalues = enemyprofile.GetAttackValues();
            // Both slime types get OverrideDamage 0 in the attack values they use.
            if (enemyprofile.ref_ENMY.character == CharacterType.BlueSlime || enemyprofile.ref_ENMY.character == CharacterType.GreenSlime)
            {
                attackvalues.OverrideDamage = 0;
            }
            attackcycler = new AttackMoveCycler(enemyprofile, Game1.Rnd);
        }

        public int GetTurnsUntilMove(bool StepAheadForRender)
        {
            return attackcycler.GetTurnsUntilMove(StepAheadForRender);
        }

        /// <summary>
        /// True only for a living enemy on a turn that wasn't blocked, when TurnStatus allows an
        /// opportunist attack for this profile and at least one target is in reach from its tile.
        /// </summary>
        public bool CheckOpporunistAttack(MonsterRenderer monsterrenderer, TurnStatus turnstatus)
        {
            if (BlockedTurn == true)
            {
                return false;
            }


            if (monsterrenderer.GetIsDead() == false)
            {
                if (turnstatus.CanDoOpportunistAttack(attackcycler.REF_enemyprofile) && TargetFinder.GetEnemyToAttack(monsterrenderer.CurrentlyOnThisTile, true, attackcycler.REF_enemyprofile).Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Order matters: the cycler decides WillMove, the first round seeds TurnStatus, an
        /// opportunity round may force an attack, freezing can cancel the move, and only then does
        /// the attack-or-move branch run.
        /// </summary>
        public void StartTurnAndDoNextAction(MonsterRenderer monsterrenderer, EnemyProfile enemyprofile, TurnStatus turnstatus, bool IsFirstRoundOfThisTurn, bool IsOpportunityRound)
        {
            if (FeatureFlags.SkipAllEnemyTurns == true)
            {
                BlockedTurn = true;
                return;
            }

            if (monsterrenderer.GetIsDead())
            {
                return;
            }

            bool WillMove;
            int MovementTurns = 0;

            bool HasActionsLeftForMeToAttack = true;
            // On later rounds with no actions left, the cycler reports no move and leaves its
            // counters alone.
            if (IsFirstRoundOfThisTurn == false)
            {
                if (turnstatus.GetTotalActionsLeft() <= 0)
                {
                    HasActionsLeftForMeToAttack = false;
                }
            }


            attackcycler.StartTurn(out WillMove, ref MovementTurns, IsFirstRoundOfThisTurn, HasActionsLeftForMeToAttack);

            if (IsFirstRoundOfThisTurn == true)
            {
                if (FeatureFlags.SkipAllEnemyTurns == false)
                {
                    // MovementTurns stays 0 unless the cycler will move, so a first round outside
                    // the move phase marks the turn blocked.
                    if (MovementTurns == 0)
                    {
                        BlockedTurn = true;
                    }
                    else
                    {
                        BlockedTurn = false;
                    }
                    turnstatus.StartNewTurn(MovementTurns, monsterrenderer.Ref_characterstatus, attackcycler.REF_enemyprofile.OpportunistAttacks, monsterrenderer.vLocation, monsterrenderer.CurrentlyOnThisTile, false, monsterrenderer);
                }

            }


            bool DidAttackAlready = false;

            var ThisAttackLocationAsssesment = TargetFinder.GetEnemyToAttack(monsterrenderer.CurrentlyOnThisTile, true, monsterrenderer.Ref_characterstatus.Ref_enemyprofile);

            // An opportunity round is only expected after the regular actions are used up, hence
            // the exception if any remain. It adds one action and forces WillMove so the attack
            // branch below runs. DidAttackAlready then turns any fall-through into movement into
            // an exception.
            if (IsOpportunityRound == true && ThisAttackLocationAsssesment.Count > 0 && (turnstatus.CanDoOpportunistAttack(attackcycler.REF_enemyprofile)))
            {
                if (turnstatus.HasActionsLeft() == true)
                {
                    throw new Exception("CANNOT LAH");
                }

                WillMove = true;

                turnstatus.AddAction();
                if (attackcycler.REF_enemyprofile.movesequence != null)
                {
                    turnstatus.DoOpportunisiticAttack(true);
                }
                else
                {
                    turnstatus.DoOpportunisiticAttack( true);
                }

                DidAttackAlready = true;

            }


            // A frozen enemy loses its actions and its move; FrozenFromIceStatus is cleared on
            // every call regardless.
            if (monsterrenderer.Ref_characterstatus.FrozenForThisManyTurns > 0)
            {
                turnstatus.SetActionsToZero();
                WillMove = false;
            }
            monsterrenderer.Ref_characterstatus.FrozenFromIceStatus = false;


            if (attackcycler.REF_enemyprofile.movesequence != null)
            {
                #region Attack, then move
                if (WillMove == true)
                {
                    // A reachable target plus permission to attack replaces the move with an
                    // attack on a random candidate tile. An available opportunist attack is
                    // recorded and its action added back. Either way, JustAttacked steps the
                    // sequence back so the skipped step comes next.
                    if (ThisAttackLocationAsssesment.Count > 0 && (turnstatus.GetCanAttack(attackcycler.REF_enemyprofile)))
                    {
                        if ((turnstatus.CanDoOpportunistAttack(attackcycler.REF_enemyprofile)))
                        {
                            if (WillMove == true)
                            {
                                attackcycler.JustAttacked(true);
                            }

                            turnstatus.DoOpportunisiticAttack( false);
                            turnstatus.AddAction();
                        }
                        else
                        {
                            attackcycler.JustAttacked(false);
                        }

                        WillMove = false;//attack without moving

                        Vector2Int AttackLocation = ThisAttackLocationAsssesment[Game1.Rnd.Next(0, ThisAttackLocationAsssesment.Count)].TileLocation;
                        monsterrenderer.PlayAttackAnimation(AttackLocation, enemyprofile.attackinfo, attackvalues, specialcontroller);
                    }

                    if (WillMove == true)
                    {
                        // While this flag is set the enemy spends an action instead of moving.
                        if (FeatureFlags.BlockEnemyMovementAndAttacks == true)
                        {
                            turnstatus.SubtractAction();
                            return;
                        }

                        if (DidAttackAlready == true)
                        {
                            throw new Exception("SHould have been an attack");
                        }
                        bool MoveNow;
                        Vector2Int NextMoveLocation = attackcycler.GetNextMovePosition(monsterrenderer.CurrentlyOnThisTile, out MoveNow);
                        if (MoveNow == true)
                        {
                            attackcycler.HasMoved = true;
                            monsterrenderer.SetNewGridLocation(NextMoveLocation, false, false, false);
                        }
                        else
                        {
                            // On a BlockDrift profile, a blocked step is stepped back once the
                            // enemy has moved before, so it is retried next round; the action is
                            // spent either way.
                            if (enemyprofile.BlockDrift == true)
                            {
                                if (attackcycler.HasMoved == true)
                                    attackcycler.SubtractMove(attackcycler.REF_enemyprofile);
                            }
                            turnstatus.SubtractAction();
                        }

                        return;
                    }
                }
                else
                {
                    // With actions left but no move due, an enemy with a target in reach attacks
                    // anyway, spends one action and steps its sequence back.
                    if (turnstatus.GetTotalActionsLeft() > 0)
                    {
                        if (!WillMove && (attackcycler.REF_enemyprofile.movesequence != null))
                        {
                            
                            if (ThisAttackLocationAsssesment.Count > 0)
                            {
                                System.Console.WriteLine("SOFT LOCK FIX EXECUTING CODE");

                                Vector2Int AttackLocation = ThisAttackLocationAsssesment[Game1.Rnd.Next(0, ThisAttackLocationAsssesment.Count)].TileLocation;
                                monsterrenderer.PlayAttackAnimation(AttackLocation, enemyprofile.attackinfo, attackvalues, specialcontroller);
                                turnstatus.SubtractAction();
                                attackcycler.JustAttacked(true);

                                return;
                            }
                        }
                    }
                }
                #endregion
            }
            else//Not Fixed Attack Order
            {
                bool ItIsDone = false;
                // The same attack-before-move rule as above, with ItIsDone recording that an
                // attack used the round.
                if (WillMove == true && ThisAttackLocationAsssesment.Count > 0 && (turnstatus.GetCanAttack(attackcycler.REF_enemyprofile)))
                {
                    WillMove = false;

                    if ((turnstatus.CanDoOpportunistAttack(attackcycler.REF_enemyprofile)))
                    {
                        turnstatus.DoOpportunisiticAttack( false);
                        turnstatus.AddAction();
                        attackcycler.JustAttacked(true);
                    }
                    else
                    {
                        attackcycler.JustAttacked(false);
                    }


                    ItIsDone = true;
                    Vector2Int AttackLocation = ThisAttackLocationAsssesment[Game1.Rnd.Next(0, ThisAttackLocationAsssesment.Count)].TileLocation;
                    monsterrenderer.PlayAttackAnimation(AttackLocation, enemyprofile.attackinfo, attackvalues, specialcontroller);
                }
                if (WillMove == true)
                {
                    #region Move Phase
                    if (FeatureFlags.BlockEnemyMovementAndAttacks == true)
                    {
                        turnstatus.SubtractAction();
                        return;
                    }


                    if (DidAttackAlready == true)
                    {
                        throw new Exception("SHould have been an attack");
                    }

                    // For non-Normal footprints, the special-collision finder's result replaces
                    // this random pick.
                    Vector2Int NextMoveLocation = CurrentMapStatus.GetLoctionAroundThis(monsterrenderer.CurrentlyOnThisTile, MovementType.MoveAnywhere, Game1.Rnd, false);

                    if (monsterrenderer.pathfindingtype != FootPrintSize_AndPathFinding.Normal)
                    {
                        NextMoveLocation = TargetFinder.GetMoveToLocationSpecialCollision(monsterrenderer.CurrentlyOnThisTile, monsterrenderer.pathfindingtype, MovementType.MoveAnywhere, Game1.Rnd, monsterrenderer, false);
                    }
                    

                    // A null result or the current tile counts as blocked. SetNewGridLocation can
                    // still refuse the move, which also spends an action.
                    if (NextMoveLocation != null && (NextMoveLocation.CompareMatches(monsterrenderer.CurrentlyOnThisTile) == false))
                    {
                        if (monsterrenderer.SetNewGridLocation(NextMoveLocation, false, false, false))
                        {
                            // Each move made with laceration deals Laceration damage while
                            // LacerationTurns remain, counting one turn down per move; the
                            // particle shows only if Health actually changed.
                            if (monsterrenderer.Ref_characterstatus.Laceration > 0)
                            {
                                if (monsterrenderer.Ref_characterstatus.LacerationTurns > 0)
                                {
                                    monsterrenderer.Ref_characterstatus.LacerationTurns--;
                                    int HealthBefore = monsterrenderer.Ref_characterstatus.Health;
                                    CurrentMapStatus.AttackedThisMonster(true, monsterrenderer, new AttackValues(monsterrenderer.Ref_characterstatus.Laceration), 0, CharacterType.ResidentEye, null, true);
                                    if (HealthBefore != monsterrenderer.Ref_characterstatus.Health)
                                    {
                                        GamePlayManager.particlemanager.CreateParticles(ParticleType.Immune, 1, monsterrenderer.vLocation, "Laceration", 0f, 0f);
                                    }
                                    
                                }
                            }

                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.MovePlayer, 0.3f, 0.08f, 0f);
                        }
                        else// Cannot Move, because blocked
                        {
                            turnstatus.SubtractAction();
                        }
                    }
                    else// Cannot Move, because blocked
                    {
                        turnstatus.SubtractAction();
                    }
                    #endregion
                }


                // A round with neither a move nor an attack still spends an action.
                if (WillMove == false && ItIsDone == false)
                {
                    turnstatus.SubtractAction();
                }
            }
        }


    }
}
