using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using DecksAndDungeons.Abilities;
using GalvoVio.Localization;

using StatsAndAnalytics;
using IO_Utilities;

using Spring.IAP;
using RemoteContent_Helper;

using GalvoVio;
using Spring.Data;
using DecksAndDungeons.DeadMan;

namespace DecksAndDungeons.PlayerDir
{
    /// <summary>
    /// A skill the player holds. It starts Active, and HasThisSkill counts it only while Active.
    /// </summary>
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
