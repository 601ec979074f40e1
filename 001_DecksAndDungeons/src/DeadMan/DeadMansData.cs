/*
 * Supplies the display data for each SkillItem: a name, a description, and the source rectangle of
 * its icon on the card sheet. All three switches list the same 18 values. Name and description
 * throw for any other value, while the rectangle lookup falls back to a default. SkillItemIcon
 * reads the rectangles twice, once for the plain icon and once with the outline flag for the hover
 * highlight drawn beneath it.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input;
using System;

namespace DecksAndDungeons.DeadMan
{
    class DeadMansData
    {
        internal bool GetWhiteOutline;
        /// <summary>
        /// Returns the fixed English tooltip text for an item. Adding a SkillItem value without a
        /// case here makes the call throw.
        /// </summary>
        internal static string GetDescription(SkillItem skillitem)
        {
            switch (skillitem)
            {
                case SkillItem.AntiSpikeBoots: return "Protects you from floor spikes.";
                case SkillItem.ExplodeOnDeath: return "Your enemies will explode on death, damaging anything nearby, including you!";
                case SkillItem.PetDeathNuke: return "If your pet dies, a vast explosion will do massive damage to everything in the room.";
                case SkillItem.ImmunityToSelfSetExplosions: return "You will be immune to damage from any explosions that you create.";
                case SkillItem.Radar: return "Reveal all points of interest in the map.";
                case SkillItem.PowerGlove: return "Increase throw range for items by 2.";
                case SkillItem.Shuffler: return "Earn one extra deck shuffle per room.";
                case SkillItem.Revive: return "Single use item, will revive your hero on death.";
                case SkillItem.Energy150: return "Increase default energy by 50%.";
                case SkillItem.FireArrow: return "All Arrows will add fire to their damage.";
                case SkillItem.GasMask: return "Protection from mold spores.";
                case SkillItem.ThermalVest: return "Protection from the chill damage.";
                case SkillItem.ExplodingArrow: return "All Arrows will explode when they hit their target.";
                case SkillItem.ImmunityToFire: return "Your hero will be immune to fire damage.";
                case SkillItem.EndlessFire: return "All fires will burn forever";
                case SkillItem.ExtraBombRange: return "Adds extra range to all explosions, even those from your enemies.";
                case SkillItem.EnergyOnEnemyDeath: return "When an enemy dies, your hero will recieve 3 energy.";
                case SkillItem.HealthOnEnemyDeath: return "When an enemy dies, your hero and pet will earn back 5% of their starting health.";
                // Unlisted values throw instead of returning empty text, so a missing case shows
                // up as soon as the item is described.
                default: throw new Exception("NOOOOO WAY");
            }
        }
        /// <summary>
        /// Returns the item's display name. It follows the same order and the same
        /// throw-on-unlisted rule as GetDescription, so a new item needs a case in both.
        /// </summary>
        internal static string GetName(SkillItem skillitem)
        {
            switch (skillitem)
            {
                case SkillItem.AntiSpikeBoots: return "Metal Boots";
                case SkillItem.ExplodeOnDeath: return "Stick Bomb";
                case SkillItem.PetDeathNuke: return "Needle-Nuke";
                case SkillItem.ImmunityToSelfSetExplosions: return "Explosion Viel";
                case SkillItem.Radar: return "Radar";
                case SkillItem.PowerGlove: return "Power glove";
                case SkillItem.Shuffler: return "Auto Shuffler";
                case SkillItem.Revive: return "Phoenix Up";
                case SkillItem.Energy150: return "Caffeine Potion";
                case SkillItem.FireArrow: return "Fire Arrow";
                case SkillItem.GasMask: return "Gas Mask";
                case SkillItem.ThermalVest: return "Thermal Vest";
                case SkillItem.ExplodingArrow: return "Bomb Arrow";
                case SkillItem.ImmunityToFire: return "Cold Amulet";
                case SkillItem.EndlessFire: return "Parafin";
                case SkillItem.ExtraBombRange: return "Gunpowder Horn";
                case SkillItem.EnergyOnEnemyDeath: return "Dead Battery";
                case SkillItem.HealthOnEnemyDeath: return "Vampyric Kill";
                default: throw new Exception("NOOOOO WAY");
            }
        }
        /// <summary>
        /// Picks the icon's source rectangle on the card sheet. With the flag off it returns the
        /// plain icon; with it on it returns the white outline version. The GetWhiteOutline
        /// parameter hides the field of the same name inside this static method.
        /// </summary>
        internal static Rectangle GetSkillItemRect(SkillItem skillitem, bool GetWhiteOutline = false)
        {
            if (GetWhiteOutline == false)
            {
                switch (skillitem)
                {
                    // For the boots the plain rectangle is 40×44 and the outline is 46×50. With
                    // both origins centred, as SkillItemIcon sets them, the outline extends three
                    // pixels past each side of the icon.
                    case SkillItem.AntiSpikeBoots: return new Rectangle(627, 484, 40, 44);
                    case SkillItem.ExplodeOnDeath: return new Rectangle(632, 143, 34, 40);
                    case SkillItem.PetDeathNuke: return new Rectangle(536, 52, 44, 44);
                    case SkillItem.ImmunityToSelfSetExplosions: return new Rectangle(544, 12, 38, 39);
                    case SkillItem.Radar: return new Rectangle(704, 244, 35, 31);
                    case SkillItem.PowerGlove: return new Rectangle(608, 244, 46, 46);
                    case SkillItem.Shuffler: return new Rectangle(655, 237, 48, 44);
                    case SkillItem.Revive: return new Rectangle(673, 608, 45, 45);
                    case SkillItem.Energy150: return new Rectangle(739, 276, 26, 30);
                    case SkillItem.FireArrow: return new Rectangle(565, 436, 49, 50);
                    case SkillItem.GasMask: return new Rectangle(379, 651, 43, 37);
                    case SkillItem.ThermalVest: return new Rectangle(567, 394, 48, 41);
                    case SkillItem.ExplodingArrow: return new Rectangle(382, 566, 40, 40);
                    case SkillItem.ImmunityToFire: return new Rectangle(819, 559, 49, 38);
                    case SkillItem.EndlessFire: return new Rectangle(651, 290, 17, 34);
                    case SkillItem.ExtraBombRange: return new Rectangle(627, 612, 44, 41);
                    case SkillItem.EnergyOnEnemyDeath: return new Rectangle(379, 607, 43, 43);
                    case SkillItem.HealthOnEnemyDeath: return new Rectangle(874, 673, 32, 35);
                    // Unlisted values get the same rectangle as Radar rather than an exception, so
                    // an item without a case still draws an icon.
                    default: return new Rectangle(704, 244, 35, 31);
                }
            }
            else
            {
                // The outline set has its own sizes and does not always match the plain set. For
                // example, the needle-nuke outline is 34×35 while its plain icon is 44×44.
                switch (skillitem)
                {
                    case SkillItem.AntiSpikeBoots: return new Rectangle(719, 507, 46, 50);
                    case SkillItem.ExplodeOnDeath: return new Rectangle(627, 565, 40, 46);
                    case SkillItem.PetDeathNuke: return new Rectangle(627, 529, 34, 35);
                    case SkillItem.ImmunityToSelfSetExplosions: return new Rectangle(719, 608, 45, 45);
                    case SkillItem.Radar: return new Rectangle(777, 621, 41, 37);
                    case SkillItem.PowerGlove: return new Rectangle(766, 568, 52, 52);
                    case SkillItem.Shuffler: return new Rectangle(668, 565, 46, 42);
                    case SkillItem.Revive: return new Rectangle(269, 620, 47, 45);
                    case SkillItem.Energy150: return new Rectangle(857, 229, 32, 36);
                    case SkillItem.FireArrow: return new Rectangle(765, 513, 52, 53);
                    case SkillItem.GasMask: return new Rectangle(819, 515, 49, 43);
                    case SkillItem.ThermalVest: return new Rectangle(571, 299, 54, 47);
                    case SkillItem.ExplodingArrow: return new Rectangle(569, 348, 46, 45);
                    case SkillItem.ImmunityToFire: return new Rectangle(317, 621, 55, 44);
                    case SkillItem.EndlessFire: return new Rectangle(579, 194, 23, 40);
                    case SkillItem.ExtraBombRange: return new Rectangle(668, 517, 50, 47);
                    case SkillItem.EnergyOnEnemyDeath: return new Rectangle(716, 558, 49, 49);
                    case SkillItem.HealthOnEnemyDeath: return new Rectangle(384, 524, 38, 41);
                    // The outline fallback is a separate rectangle, not Radar's outline.
                    default: return new Rectangle(631, 529, 36, 38);
                }
            }
        }
    }
}
