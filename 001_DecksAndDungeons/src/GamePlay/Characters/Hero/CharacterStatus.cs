/*
 * Tracks the combat state of a hero or enemy: health, block, absorb, wounds, laceration, freeze
 * and the fluffy effect. Incoming damage flows through DoDamage. It applies the challenge doubling
 * and the pet-power and skill-controller changes, records laceration, and lets some card classes
 * through unharmed. Then it spends absorb, which heals, and block before taking health. TurnStatus
 * keeps one character's action, attack and opportunist counters for a turn. Its StartNewTurn deals
 * wound damage through DoDamage, ticks down freezes and resets the counters. It then calls
 * ApplyMageEffects. The skill controller exists only for characters built from an enemy profile,
 * and each hook into it does nothing when it is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Characters.CharacterSkills;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Items.IComponents;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Mnstr;
using DecksAndDungeons.PlayerDir.Challenges;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GData;
using GalvoVio.Localization;
using DecksAndDungeons.GamePlay.Characters.Status;

namespace DecksAndDungeons.GamePlay.Characters.Hero
{
    class CharacterStatus
    {
        public int Health = 0;
        public int MaxHealth = 0;
        public int MaxDamage = 0;
        public int EnemySkillLevel = 0;
        public ShieldStatus shieldstatus = null;
        /// <summary>
        /// Damage soaked before health; AddBlock caps it at the larger of 50 and twice MaxHealth.
        /// </summary>
        public int BlockValue = 0;
        /// <summary>
        /// Damage soaked first in DoDamage and returned as healing; AddAbsorb caps it at the larger
        /// of 50 and MaxHealth.
        /// </summary>
        public int Absorb = 0;
        public int Weakened = 0;
        public int CatchAttemptsAginstThis = 0;
        public int FireImpact = 0;
        /// <summary>
        /// Backing field for the FrozenForThisManyTurns property.
        /// </summary>
        public int _FrozenForThisManyTurns = 0;
        public bool FrozenFromIceStatus = false;
        /// <summary>
        /// Unblockable damage dealt at each turn start by TurnStatus.StartNewTurn and reduced there
        /// afterwards; TotalWounds accumulates alongside it.
        /// </summary>
        public int WoundValue = 0;
        public int TotalWounds = 0;
        public int Laceration = 0;
        public int LacerationTurns = 0;
        public int FluffyTurns = 0;
        /// <summary>
        /// Fraction set by MakeFluffy; FluffyTurns counts down by one in each StartTurn.
        /// </summary>
        public float Fluffyness = 0;
        public bool IsEnemy = false;
        public int TookDamageThisManyTimes = 0;
        CharacterSkillController characterskillcontroller = null;
        public EnemyProfile Ref_enemyprofile = null;
        /// <summary>
        /// Freeze sources; the largest TurnsUntilDeath among them becomes FrozenForThisManyTurns.
        /// </summary>
        List<AnimateInsteadofKillThis> animatetheseasfrozen = new List<AnimateInsteadofKillThis>();


        /// <summary>
        /// Hero form: no skill controller is created, health comes from HeroInfo, and only this
        /// constructor creates a ShieldStatus.
        /// </summary>
        public CharacterStatus(HeroInfo heroinfo)
        {
            Ref_enemyprofile = new EnemyProfile(Health, new AttackValues(0));
            IsEnemy = false;
            shieldstatus = new ShieldStatus();
            Health = heroinfo.Health;
            MaxHealth = heroinfo.Health;
        }

        /// <summary>
        /// A new effect takes the given fraction, while one still running keeps the larger value;
        /// either way it lasts 3 turns. With 0.2 active, a call with 0.1 keeps 0.2, and once
        /// expired, 0.1 replaces it.
        /// </summary>
        public void MakeFluffy(float PercentLessDamage)
        {
            if (FluffyTurns <= 0)
            {
                Fluffyness = PercentLessDamage;
            }
            FluffyTurns = 3;
            if (PercentLessDamage > Fluffyness)
            {
                Fluffyness = PercentLessDamage;
            }
        }

        /// <summary>
        /// Enemy or pet form: health, damage and skill level come from the profile, and the skill
        /// controller is looked up for its character.
        /// </summary>
        public CharacterStatus(EnemyProfile enemyprofile, bool _IsEnemy)
        {
            Ref_enemyprofile = enemyprofile;
            IsEnemy = _IsEnemy;
            Health = enemyprofile.Health;
            MaxHealth = enemyprofile.Health;
            MaxDamage = enemyprofile.GetAttackValues().GetDamage();
            EnemySkillLevel = (int)enemyprofile.ref_ENMY.LevelMatch;
            characterskillcontroller = CharacterSkillData.GetSkillController(enemyprofile.ref_ENMY.character, enemyprofile);
        }

        public void AddAnimateInsteadofKillThisFreeze(AnimateInsteadofKillThis refthis)
        {
            animatetheseasfrozen.Add(refthis);
        }

        public void CheckAddElementToAttackValues(ElementType element)
        {
            Ref_enemyprofile.CheckAddElementToAttackValues(element);
        }

        /// <summary>
        /// Takes the pet's current maximum HP after a level-up and refills health to it.
        /// </summary>
        public void SetUpFromLevelUp(MonsterPet pet)
        {
            if (MaxHealth != pet.GetMaxHP())
            {
                MaxHealth = pet.GetMaxHP();
            }
            Health = MaxHealth;
        }

        public int FrozenForThisManyTurns
        {
            get
            {
                return _FrozenForThisManyTurns;
            }
            set
            {
                _FrozenForThisManyTurns = value;
            }
        }

        /// <summary>
        /// Recomputes the freeze length as the largest TurnsUntilDeath left in the list, or 0 when
        /// the list is empty.
        /// </summary>
        void SetFreezeTurns()
        {
            FrozenForThisManyTurns = 0;
            for (int i = 0; i < animatetheseasfrozen.Count; i++)
            {
                if (animatetheseasfrozen[i].TurnsUntilDeath > FrozenForThisManyTurns)
                {
                    FrozenForThisManyTurns = animatetheseasfrozen[i].TurnsUntilDeath;
                }
            }
        }

        /// <summary>
        /// With RemoveAll, every source is asked to end and the freeze is forced to 0. Otherwise
        /// each source reduces once and is removed when FreezeReduced reports it done, and the
        /// length is recomputed. Loops run backwards so RemoveAt does not skip entries.
        /// </summary>
        public void SubtractFreeze(bool RemoveAll = false)
        {
            if (RemoveAll)
            {
                FrozenForThisManyTurns = 0;
                for (int i = animatetheseasfrozen.Count - 1; i > -1; i--)
                {
                    if (animatetheseasfrozen[i].FreezeReduced(RemoveAll))
                    {
                        animatetheseasfrozen.RemoveAt(i);
                    }
                }
                FrozenForThisManyTurns = 0;
                return;
            }

            for (int i = animatetheseasfrozen.Count - 1; i > -1; i--)
            {
                if (animatetheseasfrozen[i].FreezeReduced(false))
                {
                    animatetheseasfrozen.RemoveAt(i);
                }
            }
            SetFreezeTurns();
        }

        /// <summary>
        /// healthToGive is rewritten to the amount actually healed: Health 8 of 10 given 5 rises to
        /// 13, is clamped to 10 and reports 2. A hero under the NoHP challenge in normal mode heals
        /// nothing and reports -1.
        /// </summary>
        public void GiveHealth(ref int healthToGive)
        {
            if (!IsEnemy && PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == Summer_ChallengeType.NoHP)
            {
                healthToGive = -1;
                return;
            }

            Health += healthToGive;
            if (Health > MaxHealth)
            {
                healthToGive = healthToGive - (Health - MaxHealth);
                Health = MaxHealth;
            }
        }

        /// <summary>
        /// Zero or negative wound values are ignored; positive ones add to both counters and show a
        /// particle.
        /// </summary>
        public void Wound(int _WoundValue, Vector2 ParentLocation)
        {
            if (_WoundValue > 0)
            {
                WoundValue += _WoundValue;
                TotalWounds += _WoundValue;
                GamePlayManager.particlemanager.CreateParticles(ParticleType.NewWound, 1, ParentLocation, Localization.GetText(456), 0.2f, 0f);
            }
        }

        /// <summary>
        /// Halves the given turns with integer division and overwrites the current freeze, so 5
        /// becomes 2.
        /// </summary>
        public void FreezeOrTrap(int _FrozenForThisManyTurns)
        {
            FrozenForThisManyTurns = _FrozenForThisManyTurns / 2;
        }

        public void InstantKillFromCapture()
        {
            Health = 0;
        }

        public void ApplyMageEffects(bool WasFrozen, MonsterRenderer renderer)
        {
            if (characterskillcontroller != null)
            {
                characterskillcontroller.ApplyMageEffects(WasFrozen, renderer);
            }
        }

        public void TookDamageFromTorchImpact(AttackValues attackvalues)
        {
            FireImpact = attackvalues.GetDamage();
        }

        /// <summary>
        /// Cap example: MaxHealth 20 gives a cap of 50, while MaxHealth 40 gives a cap of 80.
        /// </summary>
        public void AddBlock(AttackValues attackvalues)
        {
            BlockValue += attackvalues.GetDamage();
            if (BlockValue > Math.Max(50, MaxHealth * 2))
            {
                BlockValue = Math.Max(50, MaxHealth * 2);
            }
        }

        public void AddAbsorb(AttackValues attackvalues)
        {
            Absorb += attackvalues.GetDamage();
            if (Absorb > Math.Max(50, MaxHealth))
            {
                Absorb = Math.Max(50, MaxHealth);
            }
        }

        /// <summary>
        /// Returns true when the hit leaves health at 0. The Absorbed out value stays -1 when no
        /// absorb was applied. Energy, Trap, Net and Bomb cards return false before absorb, block,
        /// wounds or health are touched, after the hit count, skill controller and laceration have
        /// run.
        /// </summary>
        public bool DoDamage(AttackValues attackvalues, out int Blocked, out int Absorbed, out bool Wounded, Vector2 ParentLocation, out int DamageDone, bool IsPet, bool BlockAllPetSkills = false)
        {
            DamageDone = 0;
            Blocked = 0;
            Absorbed = -1;
            Wounded = false;

            int damage = attackvalues.GetDamage();
            if (damage > 0)
            {
                // Counted before any modification, so fully blocked hits still count.
                TookDamageThisManyTimes++;
            }

            // The DoubleStrengthEnemies challenge doubles damage only against non-enemies.
            if (PlayerLiveStats.CurentChallenge == Summer_ChallengeType.DoubleStrengthEnemies && !IsEnemy)
            {
                damage *= 2;
            }

            int woundamount = attackvalues.GetWound();

            // Pet powers change damage only for a non-enemy pet, and only when pet skills are not
            // blocked and the premium PC flag is set.
            if (!IsEnemy && IsPet && !BlockAllPetSkills && DebugFlags.IsPremiumPCVersion)
            {
                PlayerLiveStats.petpowers.ModifyDamageOnPetAttack(ref damage);
            }

            if (characterskillcontroller != null)
            {
                // The skill controller may change damage, absorb and max health through the refs
                // before any reduction is applied.
                characterskillcontroller.TookDamage(ref damage, ref Absorb, ref MaxHealth, Health);
            }

            if (attackvalues.cardInfo.LacerationValue > 0)
            {
                // A laceration that has run out is replaced; one still running only rises to the
                // larger value. Either way it lasts 3 more turns.
                if (LacerationTurns == 0)
                {
                    Laceration = attackvalues.cardInfo.LacerationValue;
                }
                else if (attackvalues.cardInfo.LacerationValue > Laceration)
                {
                    Laceration = attackvalues.cardInfo.LacerationValue;
                }
                LacerationTurns = 3;
            }

            if (attackvalues.cardInfo.cardclass == CardClass.Energy || attackvalues.cardInfo.cardclass == CardClass.Trap || attackvalues.cardInfo.cardclass == CardClass.Net || attackvalues.cardInfo.cardclass == CardClass.Bomb)
            {
                return false;
            }

            // Absorb soaks first and heals by what it soaked. With damage 7 and Absorb 5, damage
            // becomes 2 and Health gains 5. If Health 8 of 10 gains 5, the 3 over the cap are
            // reported as Blocked and Absorbed becomes 2.
            if (Absorb > 0)
            {
                int damagebeforeabsorb = damage;
                damage -= Absorb;
                if (damage < 0)
                {
                    damage = 0;
                }
                Absorbed = damagebeforeabsorb - damage;
                if (Absorbed > 0)
                {
                    Absorb -= Absorbed;
                }
                if (Absorb < 0)
                {
                    Absorb = 0;
                }

                // Under the NoHP challenge the soaked amount is reported as blocked and gives no
                // health.
                if (!IsEnemy && PlayerLiveStats.GameMode == GameType.Normal && PlayerLiveStats.CurentChallenge == Summer_ChallengeType.NoHP)
                {
                    Blocked = Absorbed;
                    Absorbed = -1;
                }
                else
                {
                    Health += Absorbed;
                    if (Health > MaxHealth)
                    {
                        int overheal = Health - MaxHealth;
                        Health = MaxHealth;
                        Absorbed = Absorbed - overheal;
                        if (Absorbed < 0)
                        {
                            Absorbed = 0;
                        }
                        if (overheal > 0)
                        {
                            Blocked = overheal;
                        }
                    }
                }
            }

            // Block applies after absorb. When it does, it assigns Blocked, replacing any overheal
            // count set above. With damage 2 and BlockValue 10, damage becomes 0, Blocked is 2 and
            // 8 block remains.
            if (BlockValue > 0)
            {
                int damagebeforeblock = damage;
                damage -= BlockValue;
                if (damage < 0)
                {
                    damage = 0;
                }
                Blocked = damagebeforeblock - damage;
                if (Blocked > 0)
                {
                    BlockValue -= Blocked;
                }
                if (BlockValue < 0)
                {
                    BlockValue = 0;
                }
            }

            // Wounds land even when the hit itself is fully soaked.
            if (woundamount > 0)
            {
                Wound(woundamount, ParentLocation);
            }

            // DamageDone is health actually lost: with Health 3 and damage 10 it is 3, and Health
            // clamps to 0.
            DamageDone = Math.Min(damage, Health);
            Health -= damage;
            if (Health <= 0)
            {
                Health = 0;
                return true;
            }
            return false;
        }

        public void KilledSomething()
        {
        }

        public bool IsWeakerForCapture()
        {
            return false;
        }

        /// <summary>
        /// Counts the fluffy effect down once per turn, stopping at 0.
        /// </summary>
        public void StartTurn()
        {
            if (characterskillcontroller != null)
            {
                characterskillcontroller.StartTurn();
            }
            if (FluffyTurns > 0)
            {
                FluffyTurns--;
            }
        }

        public void EndTurn()
        {
            if (characterskillcontroller != null)
            {
                characterskillcontroller.EndTurn();
            }
        }

        public void UpdateCharacterStatus(float DeltaTime, MonsterRenderer renderer)
        {
            if (characterskillcontroller != null)
            {
                characterskillcontroller.UpdateCharacterSkillController(DeltaTime, renderer);
            }
        }

        public void DrawCharacterStatus(MonsterRenderer renderer)
        {
            if (characterskillcontroller != null)
            {
                characterskillcontroller.DrawCharacterSkillContainer(renderer);
            }
        }
    }


    /// <summary>
    /// Per-turn counters for one character: actions left, attacks made, opportunist attacks used
    /// and the swift-strike flag.
    /// </summary>
    class TurnStatus
    {
        public int TotalMovememtsMadeThisTurn = 0;
        /// <summary>
        /// Can drop below zero through StartedMoving, SubtractAction or StartAttackAnimation;
        /// IsTurnComplete treats any value of 0 or less as done.
        /// </summary>
        int ActionsLeftThisTurn = 0;
        int AttacksPerformed = 0;
        int OpporunistAttacks = 0;
        /// <summary>
        /// Set true at each turn start; AddSwiftStrike consumes it, allowing one swift strike per
        /// turn.
        /// </summary>
        bool SwiftAttackFlag = false;
        public Vector2Int LastLocationOfMoveToTile = new Vector2Int();


        public TurnStatus()
        {
            ActionsLeftThisTurn = 0;
        }

        public int GetTotalActionsLeft()
        {
            return ActionsLeftThisTurn;
        }


        public void StartNewTurn(int ActionCount, CharacterStatus characterstatus, int MaxOpportunistAttacks, Vector2 MonsterLocation, Vector2Int LocationInOverworld, bool IsHero, MonsterRenderer renderer)

        {
            SwiftAttackFlag = true;
            int Blocked;
            int Absorbed;
            bool Killed;

            // Wounds never kill, because damage is capped at Health minus 1. Health 5 with wound 8
            // takes 4. At Health 1 nothing is dealt.
            if (characterstatus.WoundValue > 0)
            {
                int unblockabledamge = characterstatus.WoundValue;

                if (characterstatus.Health <= characterstatus.WoundValue)
                {
                    unblockabledamge = characterstatus.Health - 1;
                }

                if (unblockabledamge > 0)
                {
                    int DamageDonetomonst;
                    // !IsHero is passed as IsPet, so pet powers may modify wound damage to a
                    // non-hero.
                    characterstatus.DoDamage(new AttackValues(unblockabledamge), out Blocked, out Absorbed, out Killed, MonsterLocation, out DamageDonetomonst, !IsHero);
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.Wounded, Math.Min(10, unblockabledamge), MonsterLocation, "");
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.NewWound, 1, MonsterLocation, Localization.GetText(456));
                    

                }

                // The wound shrinks by MaxHealth/5 rounded up each turn: MaxHealth 23 gives 5, so
                // wound 12 becomes 7. TotalWounds is cleared only when the result goes below zero.
                characterstatus.WoundValue -= (int)Math.Ceiling(characterstatus.MaxHealth / 5f);

                if (characterstatus.WoundValue < 0)
                {
                    characterstatus.WoundValue = 0;
                    characterstatus.TotalWounds = 0;
                }
                if (characterstatus.WoundValue <= 0)
                {
                    GamePlayManager.particlemanager.CreateParticles(ParticleType.WoundHealed, 1, MonsterLocation, Localization.GetText(457));
                }

            }






            TotalMovememtsMadeThisTurn = 0;
            // While frozen, one freeze turn is spent. Opportunist attacks are marked fully used,
            // so CanDoOpportunistAttack fails.
            if (characterstatus.FrozenForThisManyTurns > 0)
            {
               characterstatus.SubtractFreeze();
                OpporunistAttacks = MaxOpportunistAttacks;
            }

            bool ShouldApplySpecialAttacks = false;
            // Checked after SubtractFreeze, so a freeze ending this turn already gives a normal
            // turn. With zero actions, opportunist attacks are again marked used up.
            if (characterstatus.FrozenForThisManyTurns <= 0)
            {
                ShouldApplySpecialAttacks = true;
                AttacksPerformed = 0;
                OpporunistAttacks = 0;
                ActionsLeftThisTurn = ActionCount;
                if (ActionsLeftThisTurn == 0)
                {
                    OpporunistAttacks = MaxOpportunistAttacks;
                }
            }
            // An ice freeze overrides the reset above: no actions and no opportunist attacks,
            // though mage effects still apply as for an unfrozen turn.
            if (characterstatus.FrozenFromIceStatus == true)
            {
                ShouldApplySpecialAttacks = true;
                AttacksPerformed = 0;
                OpporunistAttacks = 0;
                ActionsLeftThisTurn = 0;
                if (ActionsLeftThisTurn == 0)
                {
                    OpporunistAttacks = MaxOpportunistAttacks;
                }
            }

            characterstatus.ApplyMageEffects(ShouldApplySpecialAttacks, renderer);
        }


        /// <summary>
        /// Works once per turn: grants one extra action and sets the opportunist count used to 1.
        /// </summary>
        public bool AddSwiftStrike()
        {
            if (SwiftAttackFlag == true)
            {
                SwiftAttackFlag = false;
                ActionsLeftThisTurn += 1;
                OpporunistAttacks = 1;
                return true;
            }
            return false;
        }

        public void AddAction()
        {
            ActionsLeftThisTurn += 1;
        }

        public void ForceEndTurn()
        {
            ActionsLeftThisTurn = 0;
            OpporunistAttacks = 0;
        }


        public void SetActionsToZero()
        {
            ActionsLeftThisTurn = 0;
        }


        public void SubtractAction()
        {
            ActionsLeftThisTurn -= 1;
        }



        public int GetOpporunistAttacksUsed()
        {
            return OpporunistAttacks;
        }

        public void DoOpportunisiticAttack(bool IsOpportunityRound = false)
        {
            OpporunistAttacks++;
        }

        public void StartedMoving()
        {
            ActionsLeftThisTurn--;
        }

        public void StartAttackAnimation()
        {
            AttacksPerformed++;
            ActionsLeftThisTurn--;
        }


        /// <summary>
        /// A limit of -1 or lower means unlimited attacks; otherwise attacks made this turn must
        /// stay under it.
        /// </summary>
        public bool GetCanAttack(EnemyProfile REF_enemyprofile)
        {
            if (REF_enemyprofile.MaximumAttacksIncludingOpportunist > -1)
            {
                if (AttacksPerformed < REF_enemyprofile.MaximumAttacksIncludingOpportunist)
                {
                    return true;
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// Needs the attack limit unreached, a positive opportunist allowance, enemy attacks not
        /// blocked by the feature flag, and fewer opportunist attacks used than allowed.
        /// </summary>
        public bool CanDoOpportunistAttack(EnemyProfile REF_enemyprofile)
        {
            if (GetCanAttack(REF_enemyprofile))
            {
                if (REF_enemyprofile.OpportunistAttacks > 0)
                {
                    if (FeatureFlags.BlockEnemyMovementAndAttacks == false)
                    {
                        if (GetOpporunistAttacksUsed() < REF_enemyprofile.OpportunistAttacks)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        public bool IsTurnComplete()
        {
            return ActionsLeftThisTurn <= 0;
        }


        public bool HasActionsLeft()
        {
            return ActionsLeftThisTurn > 0;
        }


    }
}
