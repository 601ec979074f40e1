/*
 * Drives a pet monster's automatic attacks alongside the hero. The pet attacks at most once per
 * turn. StartTurn clears ActionsUsedThisTurn, and two paths check it before attacking. The first
 * is tryAttack, reached when the hero attacks or rotates. The second is UpdateBuddyAI, which acts
 * while the pet is moving or an opportunist attack is pending. Each attack picks a random unit
 * next to the pet's tile, grants the pet's TurnStatus an action, plays the attack animation and
 * notifies the pet powers. The pet's element, looked up from enemy data, decides which statuses
 * CheckCanBlockStatus reports as blocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Characters.Specials;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework.Input.Touch;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.StatusEffect;
using DecksAndDungeons.GamePlay.Characters.Status;

namespace DecksAndDungeons.GamePlay.Characters.Hero
{
    class BuddyAI
    {
        /// <summary>
        /// Renderer of the pet; its tile, turn status, animation state and death state feed every
        /// decision here.
        /// </summary>
        public MonsterRenderer ref_PET;
        EnemyProfile enemyprofile = null;



        SpecialController specialcontroller = null;
  

        /// <summary>
        /// Stays Count when no pet is given; Count matches none of the elements CheckCanBlockStatus
        /// tests, so nothing is blocked then.
        /// </summary>
        ElementType element = ElementType.Count;

        /// <summary>
        /// Set from outside; UpdateBuddyAI clears it the first time it finds the pet idle, so it
        /// grants a single chance to attack.
        /// </summary>
        public bool MightDoOpportunistAttack = false;
        bool IsMoving = false;
        /// <summary>
        /// Limits the pet to one attack per turn; both attack paths test it for zero and StartTurn
        /// resets it.
        /// </summary>
        public int ActionsUsedThisTurn = 0;

        public BuddyAI(MonsterRenderer petmonster, EnemyProfile _enemyprofile)
        {
            enemyprofile = _enemyprofile;
            ref_PET = petmonster;
            if (petmonster != null)
            {
                element = DecksAndDungeons.GData.EnmyDta.GetEnemy(petmonster.charactertype).Element;
            }
        }

        public float GetMaxDamage()
        {
            return enemyprofile.GetAttackValues().GetDamage();
        }

        public bool IsTakingTurn()
        {
            return ref_PET.IsCurrentlyMovingOrAttacking();
        }

        public bool ShouldBeUpdating()
        {
            if (ref_PET.GetIsDead())
            {
                return false;
            }
            // A dead pet is never updated; otherwise updating continues while it moves, animates
            // or has an opportunist attack pending.
            return (IsMoving || ref_PET.IsCurrentlyMovingOrAttacking() || MightDoOpportunistAttack);
        }

        public void StartTurn()
        {
            ActionsUsedThisTurn = 0;
        }

        public bool IsDead()
        {
            return ref_PET.GetIsDead();
        }

        public void TryAcctackAfterHeroRotate()
        {
            tryAttack();
        }
        /// <summary>
        /// Targets are the tiles the hero is attacking, passed on so the pet can prefer a different
        /// foe.
        /// </summary>
        public void PlayerStartedAttack(List<Vector2Int> Targets = null)
        {
            tryAttack(Targets);
        }

        public void StartMoving()
        {
            IsMoving = true;
        }

        void tryAttack(List<Vector2Int> Targets = null)
        {
            if(ActionsUsedThisTurn == 0)
            {
                List<TileStatus> unitsarounddhere = CurrentMapStatus.GetUnitsAroundHere(ref_PET.CurrentlyOnThisTile, false, false);

                if (unitsarounddhere.Count > 0)
                {
                    if (ActionsUsedThisTurn == 0)
                    {
                        
                        // Drops adjacent units standing on a hero target, but only while more than
                        // one is left, so the list never empties; with units at A, B, C and
                        // targets A, B, C, A and B are removed and C stays.
                        if (unitsarounddhere.Count > 1 && Targets != null)
                        {
                            for(int losetti = 0; losetti < Targets.Count; losetti++)
                            {
                                int ii = 0;
                                for (ii = unitsarounddhere.Count - 1; ii > -1; ii--)
                                {
                                    if (unitsarounddhere[ii].TileLocation.CompareMatches(Targets[losetti]) && unitsarounddhere.Count > 1)
                                    {
                                        unitsarounddhere.RemoveAt(ii);
                                    }
                                }
                            }
                        }

                        ActionsUsedThisTurn++;
                        // Random.Next excludes its upper bound, so the index is always a valid
                        // entry of the list.
                        int FindPos = Game1.Rnd.Next(0, unitsarounddhere.Count);


                        ref_PET.turnstatus.AddAction();
                        // Uses the profile's attack values as they are, whereas UpdateBuddyAI lets
                        // the pet powers adjust them first.
                        ref_PET.PlayAttackAnimation(unitsarounddhere[FindPos].TileLocation, enemyprofile.attackinfo, enemyprofile.GetAttackValues(), specialcontroller);
                        PlayerLiveStats.petpowers.OnPetStartAttack(this);
                    }
                    else
                    {
                        IsMoving = false;
                    }
                  
                }
                else
                {
                    IsMoving = false;
                }
            }


        }


        /// <summary>
        /// A living pet blocks Mould if Forest, Ice if Water and Fire if Fire; a dead pet blocks
        /// nothing.
        /// </summary>
        public bool CheckCanBlockStatus(MainStatus mainstatus)
        {
            if (!ref_PET.GetIsDead())
            {
                if (mainstatus == MainStatus.Mould)
                {
                    if (element == ElementType.Forest)
                        return true;
                }

                if (mainstatus == MainStatus.Ice)
                {
                    if (element == ElementType.Water)
                        return true;
                }
                if (mainstatus == MainStatus.Fire)
                {
                    if (element == ElementType.Fire)
                        return true;
                }

            }


            return false;
        }


        public void UpdateBuddyAI()
        {
            if(IsMoving || MightDoOpportunistAttack)
            {
                // Waits until any running move or attack animation ends, so a new attack never
                // starts on top of one.
                if (!ref_PET.IsCurrentlyMovingOrAttacking())
                {
                    if (MightDoOpportunistAttack)
                    {
                        // Cleared whether or not an attack follows, so a pending opportunist
                        // attack gets one check only.
                        MightDoOpportunistAttack = false;
                    }
                    List<TileStatus> unitsarounddhere = CurrentMapStatus.GetUnitsAroundHere(ref_PET.CurrentlyOnThisTile, false, false);

                    if (unitsarounddhere.Count > 0)
                    {
                        if (ActionsUsedThisTurn == 0)
                        {
                            ActionsUsedThisTurn++;
                            int FindPos = Game1.Rnd.Next(0, unitsarounddhere.Count);
                            ref_PET.turnstatus.AddAction();

                            // Builds a new AttackValues from the profile and lets
                            // CheckPetATtackValues modify it before it drives the animation.
                            AttackValues newattackvalue = new AttackValues(enemyprofile.GetAttackValues());

                            PlayerLiveStats.petpowers.CheckPetATtackValues(newattackvalue);

                            ref_PET.PlayAttackAnimation(unitsarounddhere[FindPos].TileLocation, enemyprofile.attackinfo, newattackvalue, specialcontroller);
                            PlayerLiveStats.petpowers.OnPetStartAttack(this);
                        }
                        else
                        {
                            // Already attacked this turn, so movement ends and ShouldBeUpdating
                            // can go false once the animation stops.
                            IsMoving = false;
                        }

                    }
                    else
                    {
                        // No unit is adjacent to attack, so the moving state ends here.
                        IsMoving = false;
                    }
                }
               
            }
        }



        




    }
}
