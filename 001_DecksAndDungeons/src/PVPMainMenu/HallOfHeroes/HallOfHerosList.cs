/*
 * Lays out hall-of-heroes records as a vertical column of HeroDisplay entries that can be dragged
 * to scroll. The scroll limit is computed once, from the position of the lowest entry, and
 * dragging is disabled when every entry fits.
 */
using System.Collections.Generic;
using DecksAndDungeons;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.PVPMainMenu.HallOfHeroes
{
    class HallOfHerosList
    {
        List<HeroDisplay> herodisplay;
        Vector2 CurrentDragOffset;
        float MinY;
        DecksAndDungeons.GenericUI.ScreenHeading screenheader;
        public HallOfHerosList(Player player)
        {
            screenheader = new GenericUI.ScreenHeading(GalvoVio.Localization.Localization.GetText(1171), 256, false);
            herodisplay = new List<HeroDisplay>();


            int COUNT = 0;
            // The records are walked backwards, so the last record sits at the top, while each
            // entry keeps its original index for its label.
            for (int a = player.pvpstuff.hallofherorecords.herorecords.Count - 1; a > -1; a--)
            {
                herodisplay.Add(new HeroDisplay(player.pvpstuff.hallofherorecords.herorecords[a].cstate, a));
                // Entries are 160 units apart starting at y 200, scaled by the ultra-wide
                // multiplier; at a multiplier of 1 the third entry sits at 520.
                herodisplay[herodisplay.Count-1].Location.Y = 200f + (160 * COUNT)*GalvoVio.Galvovio.UltraWideSreenUpwardsMultiplier;
                COUNT++;
            }
            // MinY is how far the list may scroll up. With six entries at a multiplier of 1, the
            // last entry is at 1000, giving -(1000 - 700) = -300; with three entries the result
            // would be +180, which is clamped to 0.
            if (herodisplay.Count > 0)
            {
                MinY = herodisplay[herodisplay.Count - 1].Location.Y;
                MinY -=  700;
                MinY *= -1;
            }
            if (MinY>0)
            {
                MinY = 0;
            }
        }
        public void UpdateHallOfHerosList(float DeltaTime, Player player)
        {


            for (int a = 0; a < herodisplay.Count; a++)
            {
                herodisplay[a].UpdteHeroDisplay(DeltaTime, player, CurrentDragOffset);
            }
            // A MinY of 0 means there is nothing to scroll, so drag input is ignored; otherwise
            // MinY and 0 are passed to the spring drag as the limits for the offset.
            if (MinY!=0)
            {
                CurrentDragOffset.Y += GalvoVio.SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, 
                    player.player.touchinput.DragVectorThisFrame.Y, 100f, MinY, 0, CurrentDragOffset.Y, true);
            }
        }
        public void DrawHallOfHerosList()
        {


            if (herodisplay.Count==0)
            {
                GalvoVio.TextFunctions.DrawJustifiedText(GalvoVio.Localization.Localization.GetText(1172),3,new Vector2(512,300), Color.Goldenrod, 1, AssetContainer.springFont, 
                    AssetContainer.pointspritebatch03, false, false);
            }


            for (int a = 0; a < herodisplay.Count; a++)
            {
                herodisplay[a].DrawHeroDisplay(CurrentDragOffset);
            }


            // The heading is drawn after the entries, so scrolled entries pass beneath it.
            screenheader.DrawScreenHeading(new Vector2(180,80), 1);
        }
    }
}
