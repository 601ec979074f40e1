using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;

namespace DecksAndDungeons.GenericUI
{
    /// <summary>
    /// A typed-out paragraph at Location: wraps GalvoVio's ParagraphTeletext to a width given as a
    /// share of the 1024-wide screen, drawn from its first line down, centred on Location.X when
    /// Centred.
    /// </summary>
    class SimpleTextHandler
    {
        public ParagraphTeletext paragraph;
        public Vector2 Location;
        SpringFont font;
        bool Centred;

        public SimpleTextHandler(string Text, bool _Centred = true, float ScreenWidthShare = 0.8f, float Scale = 3f)
            : this(Text, AssetContainer.springFont, _Centred, ScreenWidthShare, Scale)
        {
        }

        public SimpleTextHandler(string Text, SpringFont _font, bool _Centred, float ScreenWidthShare, float Scale)
        {
            font = _font;
            Centred = _Centred;
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(font, Text, ScreenWidthShare * Galvovio.defaultScreenWidth, Scale, 1f);
        }

        public void UpdateSimpleTextHandler(float DeltaTime)
        {
            paragraph.UpdateParagraphTeletext(DeltaTime);
        }

        /// <summary>
        /// Shows the whole paragraph at once. True when it was all shown already.
        /// </summary>
        public bool AutoCompleteParagraph()
        {
            return paragraph.AutoCompleteParagraph();
        }

        /// <summary>
        /// A tap on a paragraph still typing finishes it and gives false; on a finished one it
        /// gives true, so the caller moves on.
        /// </summary>
        public bool TryToCompleteParagraph()
        {
            return paragraph.AutoCompleteParagraph();
        }

        public float GetHeightOfParagraph()
        {
            return paragraph.GetHeightOfParagraph();
        }

        /// <summary>
        /// Every line is the same height, so this is the paragraph's height over its lines.
        /// </summary>
        public float GetHeightOfOneLine()
        {
            return paragraph.GetHeightOfParagraph() / paragraph.Numberoflines;
        }

        public void SetAllColours(Vector3 Colour)
        {
            paragraph.linemaker.SetAllColours(Colour);
        }

        /// <summary>
        /// OnTop draws into the top layer (pointspritebatch05), else into the base layer
        /// (pointspritebatch).
        /// </summary>
        public void DrawSimpleTextHandler(Vector2 Offset, float Alpha = 1f, bool OnTop = false)
        {
            DrawSimpleTextHandler(Offset, Alpha, OnTop ? AssetContainer.pointspritebatch05 : AssetContainer.pointspritebatch);
        }

        /// <summary>
        /// Alpha multiplies the paragraph's own alpha for this draw only.
        /// </summary>
        public void DrawSimpleTextHandler(Vector2 Offset, float Alpha, SpriteBatch spritebatch)
        {
            float OwnAlpha = paragraph.linemaker.fAlpha;
            paragraph.linemaker.fAlpha = OwnAlpha * Alpha;
            paragraph.DrawParagraphTeletext(font, spritebatch, Location + Offset, Centred);
            paragraph.linemaker.fAlpha = OwnAlpha;
        }
    }
}
