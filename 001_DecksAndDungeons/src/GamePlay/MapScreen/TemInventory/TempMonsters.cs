/*
 * Lays out a Tmonster frame for each monster caught this run, in columns of five, and scales each
 * one's drawing by its own lerp value. Each inventory entry's X is cast to the CharacterType and
 * its Y is used as the skin. UseLinkGate swaps in a new lerp array, and a monster whose lerp value
 * is 0 or less is not drawn.
 */
using DecksAndDungeons.Characters;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Lerp;
using System;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.MapScreen.TemInventory
{
    internal class TempMonsters
    {
        
        public List<Tmonster> monsters;
        public Vector2 Height;
        LerpHandler_FloatArray lerparray;
        public TempMonsters(Player player)
        {
            float sizey = 0;
            monsters = new List<Tmonster>();
            int YCount = 4;
            int Count = 0;
            int XCount = 0;
            for (int i = 0; i < player.livestats.inventory_CollectedThisRun.Monsters.Count; i++)
            {
                monsters.Add(new Tmonster((CharacterType)player.livestats.inventory_CollectedThisRun.Monsters[i].X, player.livestats.inventory_CollectedThisRun.Monsters[i].Y));
                sizey = monsters[i].Vscale.Y*1f;
                // Here XCount is the row and Count is the column. A column holds five monsters,
                // with XCount from 0 to 4, before moving right. For example, the 6th monster sits
                // in column 1, row 0, half a cell down.
                monsters[i].Location = new Vector2(0, (sizey * XCount) + (sizey * 0.5f));
                monsters[i].Location.X += monsters[i].Vscale.X * Count;
                XCount++;
                if (XCount > YCount)
                {
                    Count++;
                    XCount = 0;
                }
            }
            // Shifts everything left by half the number of extra columns to centre the block.
            if (Count > 0)
            {
                for (int i = 0; i < monsters.Count; i++)
                {
                    monsters[i].Location.X -= monsters[i].Vscale.X * Count*0.5f;
                }
            }
            // The height covers at most five rows, sized by the last monster's Vscale. With no
            // monsters it is 0.
            Height.Y = sizey * Math.Min(YCount+1,player.livestats.inventory_CollectedThisRun.Monsters.Count);
            lerparray = new LerpHandler_FloatArray(monsters.Count, 0, 1, 1, 3);
        }

        public void UseLinkGate()
        {
            lerparray = new LerpHandler_FloatArray(monsters.Count, 0.1f, 1, 0, 3);
        }

        public void UpdateTempMonsters(float DeltaTime)
        {
            lerparray.UpdateArrayLerpers(DeltaTime);
        }

        public void DrawTempMonsters(Vector2 Offset)
        {
            for (int i = 0; i < monsters.Count; i++)
            {
                if (lerparray.arrayoflerpers[i].Value > 0)
                    monsters[i].DrawTmonster(Offset, AssetContainer.pointspritebatch05, lerparray.arrayoflerpers[i].Value);
            }
        }
    }
}
