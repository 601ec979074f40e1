/*
 * Wraps a 400-wide SimpleTextBox holding a skill's name and its description at one level, joined
 * with "~~"; the text is fixed at construction, so showing another skill or level means building a
 * new one.
 */
using Microsoft.Xna.Framework;
using GalvoVio;

using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.MonsterSkills
{
    class MosnterSkillTextBox
    {
        SimpleTextBox simpletextbox;
        public MosnterSkillTextBox(MonstersKills.PetSkill skill, int ThisLevel)
        {
         
            float Width = 400;
            simpletextbox = new SimpleTextBox(
                MonstersKills.PetSkillData.GetName(skill) + "~~" + MonstersKills.PetSkillData.GetDescription(skill, ThisLevel),
                Width, true, RenderMath.GetPixelSizeBestMatch(2), true);

        }
        public void UpdateMosnterSkillTextBox()
        {
        }
        public void DrawMosnterSkillTextBox()
        {
            // Frame scale is reset on each draw.
            simpletextbox.FrameForWHoleThing.scale = RenderMath.GetPixelSizeBestMatch(1);
            simpletextbox.DrawSimpleTextBox(new Vector2(-256, 590));
        }
    }
}
