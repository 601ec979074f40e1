/*
 * Builds an arrow sprite for one movement direction, turned in quarter turns, and draws it at a
 * world position. Its alpha is the arrow's own alpha times a caller-supplied master multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using System;

namespace DecksAndDungeons.GamePlay.HUD.ChaacterMove
{
    class MoveArrow : GameObject
    {
        public MoveArrow(DirectionPressed direction)
        {
            DrawRect = new Rectangle(10, 70, 14, 13);
            SetDrawOriginToCentre();

            // A value outside these four cases leaves Rotation at whatever the base object set.
            switch (direction)
            {
                case DirectionPressed.Up:
                    // The sprite's unrotated art points up, so Up needs no rotation; the
                    // other directions turn it by quarter turns from there.
                    Rotation = 0f;
                    break;

                case DirectionPressed.Down:
                    Rotation = (float)Math.PI;
                    break;

                case DirectionPressed.Left:
                    Rotation = -(float)Math.PI / 2f;
                    break;

                case DirectionPressed.Right:
                    Rotation = (float)Math.PI / 2f;
                    break;
            }
            // Re-centring here makes the one-tile Y shift below count from the sprite centre.
            SetDrawOriginToCentre();
            DrawOrigin.Y += TileMath.TileSize;
        }

        public void UpateMoveArrow()
        {

        }

        /// <summary>
        /// vLocation is overwritten on every draw, so the arrow carries no position of its own
        /// between calls.
        /// </summary>
        public void DrawMoveArrow(Vector2 WorldSpace, float MasterAlphaMult, SpriteBatch spritebatch)
        {
            vLocation = WorldSpace;
            WorldOffsetDraw(spritebatch, AssetContainer.SpriteSheet, (fAlpha) * MasterAlphaMult);
        }
    }
}
