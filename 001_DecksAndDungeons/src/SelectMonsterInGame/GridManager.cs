/*
 * Lays out one icon and one health bar per pet in a two-column grid that scrolls vertically. Both
 * lists share indices with pets and HPForSwap. Update scrolls the grid by drag and reports which
 * icon was tapped. Draw highlights the icon whose index equals Selected.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.ArmyPicker;
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.SelectMonsterInGame
{
    class GridManager
    {
        List<ArmyMonsterIcon> collectedmonsters;

        /// <summary>
        /// Set to 700 minus the last icon's Y and passed with 0 as the drag bounds; e.g. 15 pets at
        /// ratio 1 put the last icon in row 7 at Y 800, giving -100.
        /// </summary>
        float MinDrag;
        Vector2 DragOffset;

        List<HealthBarAndInfo> healthandinfo;

        /// <summary>
        /// Index of the highlighted icon; -1 highlights none.
        /// </summary>
        public int Selected = -1;

        public GridManager(Player player)
        {
            healthandinfo = new List<HealthBarAndInfo>();

            collectedmonsters = new List<ArmyMonsterIcon>();

            for (int i = 0; i < player.petmonsters.pets.Count; i++)
            {
                collectedmonsters.Add(new ArmyMonsterIcon(player.petmonsters.pets[i].monster, player.petmonsters.pets[i].Skin, player.petmonsters.pets[i].UID, 2, true, player.petmonsters.pets[i].Level));
                // HPForSwap is read by pet index, so it needs an entry for each pet.
                healthandinfo.Add(new HealthBarAndInfo(player.petmonsters.pets[i].monster, player.petmonsters.pets[i].GetMaxHP(), player.livestats.HPForSwap[i]));
                
            }

            int BlockX = 0;
            int BlockY = 0;

            for (int i = 0; i < collectedmonsters.Count; i++)
            {
                // Example at ratio 1: index 0 at (600,100), index 1 at (700,100), index 2 wraps to
                // (600,200).
                collectedmonsters[i].Location = new Vector2(600 + BlockX * 100, 100 + BlockY * 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                BlockX++;
                if (BlockX > 1)
                {
                    BlockX = 0;
                    BlockY++;
                }
            }

            // Needs at least one pet; with none, the index -1 access throws.
            MinDrag = collectedmonsters[collectedmonsters.Count - 1].Location.Y - 700;
            MinDrag *= -1;
        }

        public int UpdateGridManager(Player player, float DeltaTime)
        {
            // A drag counts only when the touch began at X above 512; the returned change is added
            // to the current offset.
            DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive && player.player.touchinput.TouchStartLocation.X > 512, player.player.touchinput.DragVectorThisFrame.Y, 100, MinDrag, 0, DragOffset.Y, true);

            // If more than one icon reports a tap in the same frame, the highest index wins.
            int Changed = -1;
            for (int i=0; i<collectedmonsters.Count; i++)
            {
                if (collectedmonsters[i].UpdateArmyMonsterIcon(player, DragOffset, DeltaTime))
                {
                    Changed = i;
                }
            }

            return Changed;
        }

        public void DrawGridManager(Vector2 Offset)
        {
            for (int i=0; i<collectedmonsters.Count; i++)
            {
                collectedmonsters[i].Selected = i == Selected;
                collectedmonsters[i].DrawArmyMonsterIcon(Offset + DragOffset);
                healthandinfo[i].DrawHealthBarAndInfo(Offset + DragOffset + collectedmonsters[i].Location);
            }
        }
    }
}
