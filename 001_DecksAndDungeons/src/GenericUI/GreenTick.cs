/*
 * A tick sprite cut from the shared sprite sheet. It is shown at triple scale and centred on its
 * location plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
   
    class GreenTick:GameObject
    {
        
        public GreenTick()
        {
            scale = 3f;
            DrawRect = new Rectangle(112, 192, 23, 18);
            SetDrawOriginToCentre();   
        }

        public void DrawGreenTick(SpriteBatch spritebatch, Vector2 Offset)
        {
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
        }

    }
}
