using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;

namespace DecksAndDungeons.GenericUI
{
    /// <summary>
    /// One line of text on a box of this object's colour and alpha. The box is Width * Scale wide
    /// and one line high (VScale), with its left edge and vertical centre at vLocation; the text
    /// starts 4 pixels in, or is centred in the box when Centred.
    /// </summary>
    class StringInBox : GameObject
    {
        public Vector2 VScale;
        ParagraphTeletext paragraph;
        float Scale;
        float Width;
        bool Centred;

        public StringInBox(string Text, float _Scale, float _Width, bool _Centred = false)
        {
            Scale = _Scale;
            Width = _Width;
            Centred = _Centred;
            DrawRect = Game1.WhitePixelRect;
            DrawOrigin = new Vector2(0, 0.5f);
            SetText(Text);
        }

        /// <summary>
        /// The text stays on one line, never wrapped.
        /// </summary>
        public void SetText(string Text)
        {
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(AssetContainer.springFont, Text.Replace('~', ' '), float.MaxValue, Scale, 1f);
            paragraph.AutoCompleteParagraph();
            VScale = new Vector2(Width * Scale, paragraph.GetHeightOfParagraph());
        }

        public float GetHeight()
        {
            return VScale.Y;
        }

        public Vector2 GetVScale()
        {
            return VScale;
        }

        public void DrawStringInBox(Vector2 Offset, float BoxAlpha = 1f, float TextAlpha = 1f)
        {
            DrawStringInBox(Offset, AssetContainer.pointspritebatch, BoxAlpha, TextAlpha);
        }

        /// <summary>
        /// Alphas multiply the box's fAlpha and the text's own; without DrawBox only the text is
        /// drawn.
        /// </summary>
        public void DrawStringInBox(Vector2 Offset, SpriteBatch spritebatch, float BoxAlpha, float TextAlpha, bool DrawBox = true)
        {
            if (DrawBox)
            {
                Draw(spritebatch, AssetContainer.SpriteSheet, Offset, VScale, fAlpha * BoxAlpha);
            }
            Vector2 TextLocation = vLocation + Offset + new Vector2(Centred ? VScale.X * 0.5f : 4, -VScale.Y * 0.5f);
            float OwnAlpha = paragraph.linemaker.fAlpha;
            paragraph.linemaker.fAlpha = OwnAlpha * TextAlpha;
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, spritebatch, TextLocation, Centred);
            paragraph.linemaker.fAlpha = OwnAlpha;
        }
    }
}
