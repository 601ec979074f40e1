/*
 * Lays out a message's heading and body once, as uppercased paragraphs, and draws both at fixed
 * screen positions each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;
using System;

namespace TRC_Helper.MessageRenderer
{
    class MessageTextRender
    {
        ParagraphTeletext ParagraphBody;
        ParagraphTeletext ParagraphHeading;

        Vector2 HeadingLoc;
        Vector2 BodyLoc;

        public MessageTextRender( string Heading, string Body, SpringFont gamefont)
        {
            // The heading wraps at width 600 with scale DefaultFontSize*4 (1.25*4 = 5) and no
            // language adjustment. The body wraps at 400 with GetTextScale(1.25*2 = 2.5), which
            // gives 3.75 in Japanese. A null Heading or Body throws at ToUpper.
            ParagraphHeading = new ParagraphTeletext(false);
            ParagraphHeading.SetUpParagraph(gamefont, Heading.ToUpper(), 600, GameFlags.DefaultFontSize * 4,TextSettings.LineHeightMultiplier);
            ParagraphHeading.AutoCompleteParagraph();
            ParagraphBody = new ParagraphTeletext(false);
            ParagraphBody.SetUpParagraph(gamefont, Body.ToUpper(), 400, GameFlags.GetTextScale(GameFlags.DefaultFontSize * 2),TextSettings.LineHeightMultiplier);
            ParagraphBody.AutoCompleteParagraph();
            // Both paragraphs share X = 512, and the body starts 130 units below the heading.
            HeadingLoc = new Vector2(512, 100);
            BodyLoc = new Vector2(512, 230);
        }

        public void DrawMessageTextRender(SpringFont gamefont,SpriteBatch spritebatch)
        {
            ParagraphHeading.DrawParagraphTeletext(gamefont, spritebatch, HeadingLoc, true);
            ParagraphBody.DrawParagraphTeletext(gamefont, spritebatch, BodyLoc, true);
        }
    }
}
