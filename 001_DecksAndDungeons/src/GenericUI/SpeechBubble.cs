using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Text;

namespace DecksAndDungeons.GenericUI
{
    /// <summary>
    /// A character's typed-out words in a white box whose tail points down at the speaker. The
    /// text wraps to ParaWidth of the 1024-wide screen at TextScale. The tail's tip is at the draw
    /// offset; the box sits above it, to its right (or its left when DrawOnLeft). OffsetTail moves
    /// the tail along the box by a number of scaled pixels.
    /// </summary>
    class SpeechBubble : GameObject
    {
        public bool DrawOnLeft;
        ParagraphTeletext paragraph;
        bool WithTail;
        float TextScale;
        float TailOffset;
        Vector2 BoxSize;

        public SpeechBubble(string SayThis, float ParaWidth, bool _WithTail, float _TextScale)
        {
            WithTail = _WithTail;
            TextScale = _TextScale;
            DrawRect = Game1.WhitePixelRect;
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(AssetContainer.springFont, SayThis, ParaWidth * Galvovio.defaultScreenWidth, TextScale, 1f);
            paragraph.linemaker.SetAllColours(Vector3.Zero);
            BoxSize = paragraph.GetSize(true) + new Vector2(8, 8) * TextScale;
        }

        public void OffsetTail(int MoveThisMuchRight_ScaleRelative)
        {
            TailOffset = MoveThisMuchRight_ScaleRelative * TextScale;
        }

        public bool IsComplete()
        {
            return paragraph.IsComplete();
        }

        /// <summary>
        /// Shows the whole text at once. True when it was all shown already.
        /// </summary>
        public bool AutoCompleteParagraph()
        {
            return paragraph.AutoCompleteParagraph();
        }

        public void UpdateSpeechBubble(float DeltaTime)
        {
            paragraph.UpdateParagraphTeletext(DeltaTime);
        }

        public void DrawSpeechBubble(SpriteBatch spritebatch, Vector2 Offset)
        {
            float TailHeight = WithTail ? 4 * TextScale : 0;
            Vector2 TailTip = Offset;
            Vector2 BoxTopLeft = TailTip - new Vector2(DrawOnLeft ? BoxSize.X - 4 * TextScale - TailOffset : 4 * TextScale + TailOffset, BoxSize.Y + TailHeight);
            SetAllColours(1, 1, 1);
            Draw(spritebatch, AssetContainer.SpriteSheet, BoxTopLeft, BoxSize, fAlpha);
            if (WithTail)
            {
                Draw(spritebatch, AssetContainer.SpriteSheet, TailTip - new Vector2(TextScale, TailHeight), new Vector2(2 * TextScale, TailHeight), fAlpha);
            }
            paragraph.DrawParagraphTeletext(AssetContainer.springFont, spritebatch, vLocation + BoxTopLeft + new Vector2(4, 4) * TextScale);
        }
    }
}
