/*
 * Draws a pet skill's centred icon from the card sheet, using the rect PetSkillData gives for that
 * skill.
 */
using Microsoft.Xna.Framework;
using GalvoVio;


namespace DecksAndDungeons.MonsterSkills
{
    class MonsterSkillIcon : GameObject
    {
        public MonsterSkillIcon(MonstersKills.PetSkill petskilltype)
        {
            DrawRect = MonstersKills.PetSkillData.GetSkillIconRect((petskilltype));
            SetDrawOriginToCentre();
            scale = 1f* Galvovio.ScreenRationReductionMultiplier.Y;
        }
        public void UpdateMonsterSkillIcon()
        {
        }
        public void DrawMonsterSkillIcon(Vector2 Offset)
        {
            // Rescaled on each draw so screen ratio changes after construction show up.
            scale = 1f * Galvovio.ScreenRationReductionMultiplier.Y;
            Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Offset);
        }
    }
}
