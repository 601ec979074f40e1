/*
 * Pairs a skill item with an Active flag. The constructor marks every new entry active, and
 * DeadManSkills.HasThisSkill reports this flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using GalvoVio.Localization;



using GalvoVio;
using Spring.Data;
using DecksAndDungeons.DeadMan;

namespace DecksAndDungeons.PlayerDir
{
    class CollectedDeadManItem
    {
        
        public SkillItem skillitem;
        public bool Active;
       

        public CollectedDeadManItem(SkillItem _skillitem)
        {
            Active = true;
            skillitem = _skillitem;
        }
        
    }

   
}
