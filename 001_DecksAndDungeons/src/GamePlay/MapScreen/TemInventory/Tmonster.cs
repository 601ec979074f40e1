/*
 * Draws one caught monster inside a nine-slice frame, and both are scaled by a multiplier the
 * caller supplies. The frame uses Vscale, a 32-pixel square stretched vertically by the screen
 * ratio. The sprite is fitted separately so its larger side does not exceed 30 pixels.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.Enemy_Data;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System;

namespace DecksAndDungeons.GamePlay.MapScreen.TemInventory
{
    internal class Tmonster
    {
        
        GameObjectNineSlice FrameForWHoleThing;
        SimpleEnemyRenderer simplerenderer;
        float BASESCALE;
        public Vector2 Vscale;
        public Vector2 Location;
        
        public Tmonster(CharacterType monstercaptured,int SKIN)
        {
            FrameForWHoleThing = new GameObjectNineSlice(new Rectangle(135, 0,21,21), 7, -1);
            FrameForWHoleThing.scale = RenderMath.GetPixelSizeBestMatch(1) * 0.5f;

            simplerenderer = new SimpleEnemyRenderer(monstercaptured, false,SKIN);
            simplerenderer.scale = RenderMath.GetPixelSizeBestMatch(1);
            // Vscale is computed before the sprite is shrunk, so the frame size never depends on
            // the sprite's size.
            Vscale = new Vector2(32, 32 * Galvovio.ScreenRatioUpwardsMultiplier.Y) * simplerenderer.scale;
            // When a sprite is wider or taller than 30 pixels, the scale is multiplied by 30
            // divided by its largest side.
            if (simplerenderer.DrawRect.Width > 30 || simplerenderer.DrawRect.Height > 30)
            {
                simplerenderer.scale = simplerenderer.scale * (30f / Math.Max(simplerenderer.DrawRect.Width, simplerenderer.DrawRect.Height));
            }
            // BASESCALE keeps the fitted scale, so each draw applies the multiplier to it and does
            // not compound on the previous frame's scale.
            BASESCALE = simplerenderer.scale;
        }

        public void DrawTmonster(Vector2 Offset,SpriteBatch spritebatch,float SCaleMult)
        {
            FrameForWHoleThing.DrawGameObjectNineSlice(spritebatch, AssetContainer.SpriteSheet, Location + Offset, Vscale * SCaleMult);
            if (simplerenderer != null)
            {
                simplerenderer.scale = BASESCALE * SCaleMult;
                simplerenderer.DrawSimpleEnemyRenderer(Location + Offset, spritebatch);
            }
        }

        

        
    }
}
