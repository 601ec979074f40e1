/*
 * Declares two enums: character skill kinds, closed by Count at 2, and healing modes for a healer
 * type.
 */
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Hero.AtackAnim;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.GamePlay.Characters.CharacterSkills
{
        internal enum CharacterSkillType{Absorb_Flip,
            AbsorbAnimator,Count }
        /// <summary>
        /// None is 0, so an unset field of this type reads as no healing mode.
        /// </summary>
        internal enum HealthMageType { None ,HealSelf,HealTeamMates,HealAll,HealEveryoneOnDeath}
}
