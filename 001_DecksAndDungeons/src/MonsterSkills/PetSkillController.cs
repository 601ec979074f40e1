/*
 * Holds one pet skill with the amount looked up for its level, applied through separate hooks that
 * combat code calls. Depending on the hook, Value acts as a flat amount, a chance out of 100 or a
 * use count. Percent is Value divided by 100 and used for scaling.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.MonstersKills;
using System;

namespace DecksAndDungeons.MonsterSkills
{
    internal class PetSkillController
    {
        public PetSkill skill;
        int Level;

        int Value;
        float Percent;

        int Uses;
        public PetSkillController(PetSkill _skill, int _Level)
        {
            Level = _Level;
            skill = _skill;
            // The lookup gets the level minus one, so level 1 reads entry 0.
            Value = PetSkillData.GetValueFromLevel(_skill, _Level - 1);
            Percent = Value;
            // Value 35 gives Percent 0.35.
            Percent = Percent * 0.01f;
        }

        /// <summary>
        /// StartNewRoom resets this only for ToughShell. Uses is never reset here.
        /// </summary>
        int ToughShellUsesThisRoom;
        public void StartNewRoom()
        {
            if (skill == PetSkill.ToughShell)
            {
                ToughShellUsesThisRoom = 0;
            }
        }

        public void Fluffy(MonsterRenderer monsterrenderer)
        {
            monsterrenderer.MakeFluffy(Percent);
        }

        public void CheckWeaken(MonsterRenderer monsterrenderer)
        {
            // Next(0, 100) yields 0 to 99, so a Value of 35 succeeds 35 times in 100. A Value of 0
            // never succeeds, and 100 or more always does.
            if (Game1.Rnd.Next(0, 100) < Value)      //chance based
            {
                monsterrenderer.Weaken();
            }
        }



        public void ModifyDamageOnPetAttack(ref int Damage)
        {
            if (Damage > 0)
            {
                // Cuts positive damage by Percent, rounded up. Damage 10 at 0.35 loses ceil(3.5) =
                // 4, leaving 6.
                Damage -= (int)Math.Ceiling((float)Damage * Percent);
            }
        }

        public void CheckToughShell(ref int Damage)
        {
            // Blocks a whole hit at most once per room, and at most Value times over the
            // controller's life.
            if (Uses < Value && ToughShellUsesThisRoom == 0)
            {
                ToughShellUsesThisRoom = 1;
                Damage = 0;
                Uses++;
            }
        }

        public void CheckSwiftStrike(DecksAndDungeons.GamePlay.Characters.Hero.BuddyAI petmonster)
        {
            if (petmonster.ref_PET.turnstatus.AddSwiftStrike()) //can they add another
            {
                petmonster.MightDoOpportunistAttack = true;
                petmonster.ActionsUsedThisTurn--;//uses one as it was added to the stack
            }
        }

        public void CheckFluffy(MonsterRenderer monsterrenderer)
        {
            monsterrenderer.Ref_characterstatus.MakeFluffy(Percent);
        }

        public void DoEvergySymbiosis(ref int Energy, int EnergyMax, MonsterRenderer PetMonster)
        {
            // Energy rises by Value. The pet then takes a hit on its own tile of a quarter of its
            // max health, rounded up and at least 1. For example, max 10 gives 3.
            Energy += Value;
            int HP = PetMonster.Ref_characterstatus.MaxHealth;
            HP = (int)Math.Ceiling((float)HP * 0.25f);
            if (HP == 0)
            {
                HP = 1;
            }
            GamePlay.CurrentMapStatus.AttackedThisTile(false, PetMonster.CurrentlyOnThisTile, new GamePlay.MapStatus.AttackValues(HP), 0, CharacterType.ResidentEye, null, true);
        }

        public void ModifyHealthAttack(ref int Health)
        {
            if (Health > 0)
            {
                // Positive health becomes Percent of itself, rounded up. For example, 20 at 0.35
                // becomes 7.
                Health = (int)Math.Ceiling((float)Health * Percent);
            }
        }
    }
}
