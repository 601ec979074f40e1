/*
 * Draws a black rectangle by stretching the sheet's white-pixel region to VScale (1024 wide and
 * Height tall, 768 by default) and tinting it black. The second DrawBlackOut overload multiplies
 * its fAlpha by a caller factor so that it can fade.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class BlackOut:GameObject
    {
        public Vector2 VScale;
        public BlackOut(float Height=768)
        {
            VScale = new Vector2(1024, Height);
            DrawRect = Game1.WhitePixelRect;
            SetAllColours(0f,0f,0f);
        }

        public void UpdateBlackOut()
        { }

        public void DrawBlackOut(Vector2 Offset,SpriteBatch spritebatch)
        {
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset,VScale);
        }

        public void DrawBlackOut(Vector2 Offset, SpriteBatch spritebatch,float ALphaMult)
        {
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset, VScale,fAlpha*ALphaMult);
        }
    }
}
