/*
 * Static lookup tables for the eight skills handled here: sprite rects, a per-level number, name
 * and description text, and the three skills each monster type offers. GetDescription formats the
 * value GetValueFromLevel gives into the skill's sentence, and the skill screen pairs that with
 * GetName in its text box. GetSkills fixes the order of a monster's skills, and that order is the
 * index used for the pet's stored SkillLevels and for the rows on the skill screen. Every lookup
 * falls back to a placeholder rather than throwing when given a skill it does not list.
 */
using System;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.MonstersKills
{
    /// <summary>
    /// Only static members; it holds no state.
    /// </summary>
    class PetSkillData
    {
        /// <summary>
        /// Returns 58x58 cells on the card sheet. Count and unknown skills get a 1x1 rect.
        /// </summary>
        internal static Rectangle GetSkillIconRect(PetSkill skill)
        {

            switch (skill)
            {
                case PetSkill.ProtectiveArmor:
                    return new Rectangle(804, 730, 58, 58);
                case PetSkill.ToughShell:
                    return new Rectangle(804, 966, 58, 58);
                case PetSkill.Fluffy:
                    return new Rectangle(804, 789, 58, 58);
                case PetSkill.Unguarded:
                    return new Rectangle(907, 650, 58, 58);
                case PetSkill.SharingIsCaring:
                    return new Rectangle(804, 907, 58, 58);
                case PetSkill.Symbiosis:
                    return new Rectangle(804, 671, 58, 58);
                case PetSkill.SwiftStrike:
                    return new Rectangle(804, 848, 58, 58);
                case PetSkill.Laceration:
                    return new Rectangle(966, 650, 58, 58);
                case PetSkill.Count:
                    return new Rectangle(0, 0, 1, 1);

            }

            return new Rectangle(0, 0, 1, 1);
        }
        /// <summary>
        /// Maps a skill and level to the number shown in its description. Levels 0, 1 and 2 have
        /// their own values; any other level, including 3 and 4 (the highest the skill screen
        /// allows) and negatives, takes the default branch. Example: ProtectiveArmor gives 5, 10,
        /// 15 at levels 0 to 2 and 20 for 3 or 4.
        /// </summary>
        internal static int GetValueFromLevel(PetSkill skill, int Level)
        {
            // Each inner switch returns on every path, so no case falls through to the next skill.
            switch (skill)
            {

                case PetSkill.ProtectiveArmor:
                    switch (Level)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 10;
                        case 2:
                            return 15;
                        default:
                            return 20;

                    }
                case PetSkill.ToughShell:
                    switch (Level)
                    {
                        case 0:
                            return 2;
                        case 1:
                            return 3;
                        case 2:
                            return 5;

                        default:
                            return 10;

                    }
                case PetSkill.Fluffy:
                    switch (Level)
                    {
                        case 0:
                            return 10;
                        case 1:
                            return 20;
                        case 2:
                            return 30;
                        default:
                            return 40;

                    }

                case PetSkill.Unguarded:
                    switch (Level)
                    {
                        case 0:
                            return 10;
                        case 1:
                            return 15;
                        case 2:
                            return 20;
                        default:
                            return 25;

                    }
                case PetSkill.SharingIsCaring:
                    switch (Level)
                    {
                        case 0:
                            return 20;
                        case 1:
                            return 30;
                        case 2:
                            return 40;
                        default:
                            return 50;
                    }

                case PetSkill.Symbiosis:
                    switch (Level)
                    {
                        case 0:
                            return 2;
                        case 1:
                            return 4;
                        case 2:
                            return 6;
                        default:
                            return 8;

                    }
                case PetSkill.SwiftStrike:
                    switch (Level)
                    {
                        case 0:
                            return 10;
                        case 1:
                            return 15;
                        case 2:
                            return 20;
                        default:
                            return 25;

                    }
                case PetSkill.Laceration:
                    switch (Level)
                    {
                        case 0:
                            return 1;
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        default:
                            return 4;

                    }
            }
            // Reached only for skills without a case, such as Count.
            return 0;
        }

        /// <summary>
        /// Builds the description for the given level by formatting the GetValueFromLevel result
        /// into the skill's sentence; for example SwiftStrike at level 1 reads 15 as its percent
        /// chance.
        /// </summary>
        internal static string GetDescription(PetSkill skill, int Level)
        {

            switch (skill)
            {

                // ProtectiveArmor at level 2 reads "takes 15% less damage".
                case PetSkill.ProtectiveArmor:
                    return string.Format("This monster passively takes {0}% less damage.",
                       GetValueFromLevel(skill, Level));
                case PetSkill.ToughShell:
                    // Here the number is a uses-per-floor count, not a percentage.
                    return string.Format("The first attack that this monster takes in each room is negated. Is only used {0} times per floor.",
                      GetValueFromLevel(skill, Level));
                case PetSkill.Fluffy:
                    return string.Format("After this monster is attacked, the attacker deals {0}% less damage for three rounds.",
                       GetValueFromLevel(skill, Level));
                case PetSkill.Unguarded:
                    return string.Format("The monster has a {0}% chance of weakening any monster it attacks making them easier to capture.",
                       GetValueFromLevel(skill, Level));
                case PetSkill.SharingIsCaring:
                    // The text applies in both directions; the level sets the share, from 20 up to
                    // 50 percent.
                    return string.Format("Your monster heals for {0}% of the health you heal and vice versa.",
                       GetValueFromLevel(skill, Level));

                case PetSkill.Symbiosis:
                    // The 25% cost is fixed text; only the energy amount scales with level (2, 4,
                    // 6, then 8).
                    return string.Format("When Hiro is out of energy, this monster will sacrifice 25% of its maximum health to replenish {0} Energy. This can knock out your monster.",
                       GetValueFromLevel(skill, Level));

                case PetSkill.SwiftStrike:
                    // Level 3 or 4 gives 25 here.
                    return string.Format("This monster has an {0}% chance of attacking twice in a turn.",
                       GetValueFromLevel(skill, Level));
                case PetSkill.Laceration:
                    // The level sets the duration in turns (1 to 4); the 10% share is fixed.
                    return string.Format("Enemies struck by this monster take 10% of the damage dealt each time they move. This lasts for {0} turns and does not stack.",
                       GetValueFromLevel(skill, Level));
            }
            // Returned for any skill without a sentence, including Count.
            return "NOT FOUND";
        }

        /// <summary>
        /// Display name only; it does not depend on level.
        /// </summary>
        internal static string GetName(PetSkill skill)
        {

            switch (skill)
            {

                case PetSkill.ProtectiveArmor:
                    return "Protective Armor";
                case PetSkill.ToughShell:
                    return "Tough-Shell";
                case PetSkill.Fluffy:
                    return "Fluffy";
                case PetSkill.Unguarded:
                    return "Unguarded";
                case PetSkill.SharingIsCaring:
                    return "Sharing is Caring";

                case PetSkill.Symbiosis:
                    return "Symbiosis";

                case PetSkill.SwiftStrike:
                    return "Swift Strike";
                case PetSkill.Laceration:
                    return "Laceration";
            }
            return "NOT FOUND";
        }

        /// <summary>
        /// Returns a new three-element array each call, so callers may keep or modify it. Position
        /// matters: MonsterSkillTree uses index i both for the row and for
        /// MonsterPet.SkillLevels[i], so reordering a case would attach saved levels to different
        /// skills.
        /// </summary>
        internal static PetSkill[] GetSkills(CharacterType character)
        {
            Random random = new Random();

            // Fixed length of three; every branch fills all three slots.
            PetSkill[] Skillsreturned = new PetSkill[3];
            switch (character)
            {
                // Entries are ordered lists: ToughShell sits first for both ResidentEye and
                // Triclops, so both keep their ToughShell level at index 0.
                case CharacterType.ResidentEye:
                    Skillsreturned[0] = PetSkill.ToughShell;
                    Skillsreturned[1] = PetSkill.Unguarded;
                    Skillsreturned[2] = PetSkill.SharingIsCaring;
                    break;

                case CharacterType.GreenTerror:
                    Skillsreturned[0] = PetSkill.Laceration;
                    Skillsreturned[1] = PetSkill.SwiftStrike;
                    Skillsreturned[2] = PetSkill.Unguarded;
                    break;
                case CharacterType.Triclops:
                    Skillsreturned[0] = PetSkill.ToughShell;
                    Skillsreturned[1] = PetSkill.ProtectiveArmor;
                    Skillsreturned[2] = PetSkill.Fluffy;
                    break;

                case CharacterType.SoulBlob:
                    Skillsreturned[0] = PetSkill.SwiftStrike;
                    Skillsreturned[1] = PetSkill.Symbiosis;
                    Skillsreturned[2] = PetSkill.Laceration;

                    break;

                case CharacterType.Cacodemon:
                    Skillsreturned[0] = PetSkill.ProtectiveArmor;
                    Skillsreturned[1] = PetSkill.SharingIsCaring;
                    Skillsreturned[2] = PetSkill.Symbiosis;
                    break;

                case CharacterType.Destruktor:
                    Skillsreturned[0] = PetSkill.Symbiosis;
                    Skillsreturned[1] = PetSkill.Laceration;
                    Skillsreturned[2] = PetSkill.Unguarded;
                    break;

                // Any character type not listed here gets this set, so no monster ends up without
                // skills.
                default:
                    Skillsreturned[0] = PetSkill.SharingIsCaring;
                    Skillsreturned[1] = PetSkill.Laceration;
                    Skillsreturned[2] = PetSkill.Fluffy;
                    break;
            }
            return Skillsreturned;
        }



    }
}
