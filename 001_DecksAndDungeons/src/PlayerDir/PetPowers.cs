/*
 * Keeps the list of skill controllers for the current monster pet and passes each game event (new
 * room, pet attack, damage to the pet, hero out of energy, enemy hit, healing) to the controllers
 * whose skill matches. Except for StartNewRoom and SetDead, every entry point returns at once
 * unless DebugFlags.IsPremiumPCVersion is true. SetUpPetPowers fills the list that all the other
 * methods loop over. It either rebuilds the whole list on a new floor or a monster switch, or
 * replaces or adds a single skill.
 */
using System;
using System.Collections.Generic;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.MonstersKills;
using DecksAndDungeons.GamePlay.Characters.Hero;
using DecksAndDungeons.MonsterSkills;
using DecksAndDungeons.PlayerDir.Mnstr;

namespace DecksAndDungeons.PlayerDir
{
    class PetPowers
    {
        private bool Alive;
        /// <summary>
        /// Holds one controller per skill whose level is above zero. The constructor creates it
        /// empty, so the event loops simply do nothing before setup.
        /// </summary>
        private List<PetSkillController> petskillcontroller;
        public PetPowers()
        {
            this.petskillcontroller = new List<PetSkillController>();
        }

        public void StartNewRoom()
        {
            for(int i=0;i<this.petskillcontroller.Count;i++)
            {
                this.petskillcontroller[i].StartNewRoom();
            }
        }

        /// <summary>
        /// Has two modes. IsNewFloor or SwitchMonster rebuilds the list from every skill level.
        /// Otherwise only the given skill is refreshed. Skill defaults to PetSkill.Count, which
        /// acts as "no skill given".
        /// </summary>
        public void SetUpPetPowers(MonsterPet monsterpet,bool IsNewFloor,bool SwitchMonster= false,PetSkill skill = PetSkill.Count  )
        {
            if(DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }

            if(IsNewFloor || SwitchMonster)
            {
                // Skills[i] is paired with SkillLevels[i] by position, so GetSkills must return at
                // least SkillLevels.Length entries or the indexing throws.
                PetSkill[] Skills = PetSkillData.GetSkills(monsterpet.monster);
                // A new list drops the previous monster's controllers and any state they held.
                this.petskillcontroller = new List<PetSkillController>();
                for(int i=0;i<monsterpet.SkillLevels.Length;i++)
                {
                    int SkillLevel = monsterpet.SkillLevels[i];
                    // Example: levels {2, 0, 1} give controllers for Skills[0] at level 2 and
                    // Skills[2] at level 1, and skip Skills[1].
                    if(SkillLevel > 0)
                    {
                        this.petskillcontroller.Add(new PetSkillController(Skills[i], SkillLevel));
                    }
                }
            }
            else
            {
                if (skill != PetSkill.Count)
                {
                    PetSkill[] Skills = PetSkillData.GetSkills(monsterpet.monster);
                    bool FoundSkill = false;
                    for (int i = 0; i < this.petskillcontroller.Count; i++)
                    {
                        if (this.petskillcontroller[i].skill == skill)
                        {
                            FoundSkill = true;
                            // The level is found by the skill's position in Skills. A new
                            // controller replaces the old one, so any state the old one held is
                            // lost.
                            for (int u = 0; u < Skills.Length; u++)
                            {
                                if (Skills[u] == skill)
                                {
                                    this.petskillcontroller[i] = new PetSkillController(skill, monsterpet.SkillLevels[u]);
                                }
                            }
                        }
                    }
                    // A skill not yet in the list is appended. If the monster's skill array lacks
                    // it, nothing is added.
                    if (FoundSkill == false)
                    {
                        for (int u = 0; u < Skills.Length; u++)
                        {
                            if (Skills[u] == skill)
                            {
                                this.petskillcontroller.Add(new PetSkillController(Skills[u], monsterpet.SkillLevels[u]));
                            }
                        }
                    }
                }
                else
                {
                    // Reached when there is no floor or monster change and no skill was given.
                    throw new Exception("CANNOT BE HIT!");
                }
            }
        }

        public void SetDead(bool IsDead)
        {
            this.Alive = !IsDead;
        }

        /// <summary>
        /// Only SwiftStrike controllers react when the pet starts an attack.
        /// </summary>
        public void OnPetStartAttack(BuddyAI petmonster)
        {
            if(DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for(int i=0;i<this.petskillcontroller.Count;i++)
            {
                if(this.petskillcontroller[i].skill == PetSkill.SwiftStrike)
                {
                    this.petskillcontroller[i].CheckSwiftStrike(petmonster);
                }
            }
        }

        /// <summary>
        /// Damage is passed by ref, and each matching controller changes it in place.
        /// </summary>
        public void ModifyDamageOnPetAttack(ref int Damage)
        {
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for (int i = 0; i < this.petskillcontroller.Count; i++)
            {
                // ProtectiveArmor and ToughShell both act on the same Damage in list order, so the
                // order skills were added can change the result.
                if(this.petskillcontroller[i].skill == PetSkill.ProtectiveArmor)
                {
                    this.petskillcontroller[i].ModifyDamageOnPetAttack(ref Damage);
                }
                if (this.petskillcontroller[i].skill == PetSkill.ToughShell)
                {
                    this.petskillcontroller[i].CheckToughShell(ref Damage);
                }
            }
        }

        public void CheckPetATtackValues(AttackValues attackvalues)
        {
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for (int i = 0; i < this.petskillcontroller.Count; i++)
            {
                if (this.petskillcontroller[i].skill == PetSkill.Laceration)
                {
                    int Damage = attackvalues.GetDamage();
                    if (Damage > 0)
                    {
                        // Laceration adds 10% of the attack's damage, rounded up. For example, 25
                        // gives 2.5, which becomes 3. Any positive damage therefore adds at least
                        // 1.
                        Damage = (int)Math.Ceiling((double)(Damage * 0.1f));
                        attackvalues.AddLaceration(Damage);
                    }
                }
            }
        }

        public void HeroRanOutOfEnergy(ref int Energy,int EnergyMax,MonsterRenderer PetMonster)
        {
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for (int i = 0; i < this.petskillcontroller.Count; i++)
            {
                if (this.petskillcontroller[i].skill == PetSkill.Symbiosis)
                {
                    // The null check comes first, so the short-circuit keeps the later calls off a
                    // missing pet. The pet must also not be marked dead and must have health above
                    // zero.
                    if ((PetMonster != null)&&(PetMonster.GetIsDead() == false)&&(PetMonster.Ref_characterstatus.Health > 0))
                    {
                        this.petskillcontroller[i].DoEvergySymbiosis(ref Energy, EnergyMax, PetMonster);
                    }
                }
            }
        }

        public void CheckOnEnemyHitPet(MonsterRenderer monsterrenderer)
        {
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for (int i = 0; i < this.petskillcontroller.Count; i++)
            {
                // The Unguarded skill works through CheckWeaken on the enemy that hit the pet.
                if (this.petskillcontroller[i].skill == PetSkill.Unguarded)
                {
                    this.petskillcontroller[i].CheckWeaken(monsterrenderer);
                }
                if (this.petskillcontroller[i].skill == PetSkill.Fluffy)
                {
                    this.petskillcontroller[i].CheckFluffy(monsterrenderer);
                }
            }
        }

        /// <summary>
        /// SharingIsCaring passes a share of received healing to the other party. Healing that
        /// reaches the pet sets HeroManager.skillHeroHP, and healing that reaches the hero sets
        /// skillPetHP.
        /// </summary>
        public void GiveHealth(int HPGot, bool IsPet)
        {
            if (DebugFlags.IsPremiumPCVersion == false)
            {
                return;
            }
            for (int i = 0; i < this.petskillcontroller.Count; i++)
            {
                if (this.petskillcontroller[i].skill == PetSkill.SharingIsCaring)
                {
                    // Each controller starts from the original HPGot, not from an earlier
                    // controller's result. The static field keeps the last positive value.
                    int NewHP = HPGot;
                    this.petskillcontroller[i].ModifyHealthAttack(ref NewHP);
                    if (NewHP > 0)
                    {
                        if(IsPet == true)
                        {
                            HeroManager.skillHeroHP = NewHP;
                        }
                        else
                        {
                            HeroManager.skillPetHP = NewHP;
                        }
                    }
                }
            }
        }

    }
}
