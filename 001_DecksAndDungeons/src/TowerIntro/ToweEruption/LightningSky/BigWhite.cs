/*
 * One of the white streaks fanned out over the monolith. Each spins at its own random rate, and
 * its size follows its alpha.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.TowerIntro.ToweEruption.LightningSky
{
    class BigWhite : GalvoVio.GameObject
    {
        float RotationDir;
        public BigWhite(int Index)
        {
            DrawRect = new Rectangle(863, 719, 20, 305);
            vLocation = GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(11, 4));
            Rotation = (float)Math.PI * 2;
            Rotation = MathStuff.getRandomFloat(0, (float)(Math.PI * 2), Game1.Rnd);
            // The spin rate is scaled by 0.2 in the update, so a streak turns at most 2 radians
            // per second either way.
            RotationDir = MathStuff.getRandomFloat(-10, 10);
            SetDrawOriginToPoint(DrawOriginPosition.Bottom);
            this.SetAlpha(false, 1, 0, 0.6f);
            DrawOrigin = new Vector2(10, 295);
        }

        public void UpdateBigWhite(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);

            Rotation += RotationDir * DeltaTime * 0.2f;
        }

        public void DrawBigWhite()
        {
            // Follows the monolith's last drawn position, raised by 65 screen-ratio units.
            vLocation = DecksAndDungeons.TowerIntro.ToweEruption.Monolith.MonolithRenderer.LastRenderLocation + new Vector2(0, 0 - (65 * Galvovio.ScreenRatioUpwardsMultiplier.Y));


            // At fAlpha 0.5 the streak draws at scale 1.2.
            scale = fAlpha * 2.4f;
            WorldOffsetDraw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet);
        }
    }
}
