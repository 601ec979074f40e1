/*
 * Shows the about-page text as one paragraph that a vertical drag can scroll when it is taller
 * than 600 units. The constructor measures the paragraph once to set the scroll limit. The update
 * advances the text and feeds touch drag into a springy offset. The draw call places the text at
 * that offset plus the public origin, a fixed 20,20 margin and the caller's offset.
 */
using Spring.UI.OurGames;
using Spring.UI.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Player;
using GalvoVio;
using Spring.UI.Generic;

namespace Spring.UI.Panel.SubPanel.AboutUs
{
    class AboutPageText
    {
        
        SimpleTextHandler simpletext;
               
        Vector2 DragOffset;
        public Vector2 ORigin;
        float MinY;

        Vector2 MICROOFF;

        public AboutPageText(AboutPageType aboutpagetype)
        {
            simpletext = new SimpleTextHandler(AboutUsTextGetter.GetText(AboutPageType.Us), false, 0.5f, 3);
            simpletext.paragraph.linemaker.SetAllColours(ColourData.TextColour);
            MinY = simpletext.GetHeightOfParagraph();
            MICROOFF = new Vector2(20, 20);
            // Scroll limit: a 900-tall paragraph gives 900 - 600 = 300, stored as -300 so the text
            // can move up 300; 600 or less gives 0, which turns dragging off.
            if ((MinY -= 600) > 0)
            {
                MinY *= -1;
            }
            else
            {
                MinY = 0;
            }

        }
        public void UpdateAboutPageText(float DeltaTime, Player player, float StartX)
        {
            simpletext.UpdateSimpleTextHandler(DeltaTime * 2);
            if (MinY != 0)
            {
                float offset = player.touchinput.DragVectorThisFrame.Y;
                bool dragActive = player.touchinput.DragActive;
                // A drag that began left of StartX - 150 or right of x 924 does not scroll.
                if (player.touchinput.TouchStartLocation.X < StartX - 150 || player.touchinput.TouchStartLocation.X > 924)
                {
                    offset = 0;
                }
                DragOffset.Y += SpringDrag.UpdateSpringyDrag(dragActive, offset, 100, MinY, 0, DragOffset.Y, true);
            }
        }

        public void DrawAboutPageText(SpriteBatch spritebatch, Vector2 Offset)
        {
            simpletext.DrawSimpleTextHandler(DragOffset + ORigin + MICROOFF + Offset, 1, spritebatch);
        }

    }
}
