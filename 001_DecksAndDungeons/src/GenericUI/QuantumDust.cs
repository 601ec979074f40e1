/*
 * A sprite cut from the shared sheet at its default scale. It is drawn centred on its location
 * plus the caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class QuantumDust : GameObject
    {
        public QuantumDust()
        {
            DrawRect = new Rectangle(93, 258, 23, 21);
            SetDrawOriginToCentre();
        }

        public void DrawQuantumDust(SpriteBatch spritebatch, Vector2 Offset)
        {
            Draw(spritebatch, AssetContainer.SpriteSheet, Offset);
        }

    }
}
