using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.Characters.CharacterSkills
{
    class CharacterSkillData
    {
        /// <summary>
        /// A controller for a monster whose profile gives it a healing skill; null for the rest.
        /// </summary>
        internal static CharacterSkillController GetSkillController(CharacterType character, EnemyProfile enemyprofile)
        {
            if (enemyprofile.healthMageType == HealthMageType.None)
                return null;
            return new CharacterSkillController(enemyprofile);
        }
    }
}
