/*
 * Builds a grid of icons for the dead man skills that are currently active and returns which one
 * the player selects. The constructor reads the shared PlayerLiveStats skill list once and lays
 * out icons in columns of six, 80 apart vertically and 50 apart horizontally. Revive is left out
 * once it has been used. Update and Draw both add the caller's offset to the stored Location, so
 * the two methods place the icons at the same spot only when Location matches.
 */
using System.Collections.Generic;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;

using GalvoVio;

namespace DecksAndDungeons.GamePlay.MapScreen
{
    /// <summary>
    /// This display is to highlight which dead man skills you have equipped for a given challenge this is not the same thing as the one which you see in the dead man 
    /// locker 
    /// </summary>
    class CollectedDeadManDisplay
    {
        List<SkillItemIcon> itemicons;
        /// <summary>
        /// Base position added to every offset. Draw sets its Y to 200 on each call, so Update sees
        /// that Y too once a draw has happened.
        /// </summary>
        Vector2 Location;

        public CollectedDeadManDisplay()
        {
            itemicons = new List<SkillItemIcon>();
            
            // Do the dead man skills
            int Columns = 0;
            int IconsInCurrentColumn = 0;
            int IconsPerColumn = 6;
            float ColumnWidth = 50;
            int iconIndex = 0;
            // Icons are only added for entries that pass both filters, so iconIndex counts placed
            // icons while i counts source entries.
            for (int i = 0; i < PlayerLiveStats.deadmansskills.DeadmansItems.Count; i++)
            {
                if (PlayerLiveStats.deadmansskills.UsedRevive && PlayerLiveStats.deadmansskills.DeadmansItems[i].skillitem == SkillItem.Revive)
                    continue;

                if (!PlayerLiveStats.deadmansskills.DeadmansItems[i].Active)
                    continue;

                itemicons.Add(new SkillItemIcon(PlayerLiveStats.deadmansskills.DeadmansItems[i].skillitem));
                itemicons[iconIndex].vLocation.Y += IconsInCurrentColumn * 80;
                itemicons[iconIndex].vLocation.X = Columns * ColumnWidth;

                IconsInCurrentColumn += 1;
                // Moves to a new column after six placed icons, but only when the source index i
                // is not the last entry. This keeps a full final column from adding an empty one.
                if (IconsInCurrentColumn >= IconsPerColumn && i < PlayerLiveStats.deadmansskills.DeadmansItems.Count - 1)
                {
                    IconsInCurrentColumn = 0;
                    Columns += 1;
                }

                itemicons[iconIndex].scale = RenderMath.GetPixelSizeBestMatch(1);

                if (!PlayerLiveStats.deadmansskills.DeadmansItems[i].Active)
                    itemicons[iconIndex].SetAlpha(0.3f);

                iconIndex += 1;
            }



            Location = new Vector2(950f, 100f);

            // With 8 icons, six go in column 0 and two in column 1 at X 50. Columns is 1, so every
            // X shifts by 25, giving -25 and 25.
            if (Columns > 0)      //center the icons if there was more than 1 column
            {
                for (int i = 0; i < itemicons.Count; i++)
                {
                    itemicons[i].vLocation.X -= (Columns * ColumnWidth) * 0.5f;
                }
            }
        }


        public SkillItem UpdateCollectedDeadManDisplay(Player player, Vector2 Offset, float DeltaTime)
        {
            Vector2 TrueOffset = Offset + Location;

            for (int i = 0; i < itemicons.Count; i++)
            {
                if (itemicons[i].UpdateSkillItemIcon(player, TrueOffset, DeltaTime))
                    return itemicons[i].itemtype;
            }

            // SkillItem.Count means no icon reported a selection this frame.
            return SkillItem.Count;
        }

        public void DrawCollectedDeadManDisplay(Vector2 Offset)
        {
            Location.Y = 200f;
            Vector2 TrueOffset = Offset + Location;

            for (int i = 0; i < itemicons.Count; i++)
            {
                itemicons[i].DrawSkillItemIcon(AssetContainer.pointspritebatch05, TrueOffset);
            }
        }

    }


}
