/*
 * Keeps the collected skill items and offers two different skills drawn at random. GetSkillItems
 * draws values 0–16 cast to SkillItem and redraws any skill already held and active. It falls back
 * to Revive once the collection reaches a size at which redrawing could loop forever. HasThisSkill
 * decides what counts as already held.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using GalvoVio.Localization;



using GalvoVio;
using Spring.Data;
using DecksAndDungeons.DeadMan;

namespace DecksAndDungeons.PlayerDir
{
    class DeadManSkills
    {
        public List<CollectedDeadManItem> DeadmansItems;
        
        public bool UsedRevive;


        public DeadManSkills()
        {
            DeadmansItems = new List<CollectedDeadManItem>();
        }

        public void GetSkillItems(out SkillItem leftskill, out SkillItem rghtskillitem)
        {
            // Next(0, 17) yields 0 to 16, so 17 skill values are possible.
            leftskill = (SkillItem)Game1.Rnd.Next(0, 17);
            bool Unique = HasThisSkill(leftskill);
            if(Unique)
            {
                while(Unique)
                {
                    // With 17 or more items, redrawing stops and Revive is offered instead.
                    if(DeadmansItems.Count >= 17)
                    {
                        leftskill = SkillItem.Revive;
                        Unique = false;
                    }
                    else
                    {
                        leftskill = (SkillItem)Game1.Rnd.Next(0, 17);
                        Unique = HasThisSkill(leftskill);
                    }
                }
            }

            rghtskillitem = (SkillItem)Game1.Rnd.Next(0, 17);
             // The right skill is also redrawn when it equals the left one, so redrawing stops
             // at 16 items, where the held skills and the left one can cover all 17.
             Unique = HasThisSkill(rghtskillitem) || rghtskillitem == leftskill;
            if(Unique)
            {
                while(Unique)
                {
                    if (DeadmansItems.Count >= 16)
                    {
                        rghtskillitem = SkillItem.Revive;
                        Unique = false;
                    }
                    else
                    {
                        rghtskillitem = (SkillItem)Game1.Rnd.Next(0, 17);
                        Unique = HasThisSkill(rghtskillitem) || rghtskillitem == leftskill;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Active flag of the first matching entry, so a skill that is held but
        /// inactive counts as not held and can be offered again; with duplicate entries only the
        /// first one's flag is used.
        /// </summary>
        public bool HasThisSkill(SkillItem skilltype)
        {
            for(int i = 0; i < DeadmansItems.Count;i++)
            {
                if(DeadmansItems[i].skillitem == skilltype)
                {
                    return DeadmansItems[i].Active;
                }
            }
            return false;
        }

        
    }

   
}
