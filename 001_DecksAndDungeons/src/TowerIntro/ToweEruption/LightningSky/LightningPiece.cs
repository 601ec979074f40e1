/*
 * A thin, red-tinted ray made by stretching a white pixel and spinning it about the monolith. It
 * stays hidden until its start delay runs out; after that it updates its colours and spins on each
 * call.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.TowerIntro.ToweEruption.LightningSky
{
    class LightningPiece : GalvoVio.GameObject
    {
        float Delay;
        float AnimFram;
        float RotationDir;
        Vector2 VSCALE;
        float PMU;
        public LightningPiece(int Index, Random rnd)
        {
            // Odd indices are pushed back five steps, so odd pieces start later than their even
            // neighbours.
            if (Index % 2 == 1)
            {
                Index += 5;
            }
            bActive = false;
            DrawRect = new Rectangle(0, 386, 37, 400);
            DrawOrigin = new Vector2(20, 396);
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                DrawRect = new Rectangle(38, 386, 37, 400);
            }
            scale = 1;
            vLocation = DecksAndDungeons.GamePlay.TileMath.GetTileToWorldSpace(new Vector2Int(11, 4));
            Rotation = (float)Math.PI * 2;
            Rotation *= 0.1f;
            Rotation *= Index;
            Index -= 30;
            Rotation = MathStuff.getRandomFloat(0, (float)(Math.PI * 2), rnd);
            // After the shifts, Delay = (Index - 28) * 0.03. Index 40 gives 0.36 s and index 41
            // gives (46 - 28) * 0.03 = 0.54 s. Any even index up to 28 starts active at once.
            Delay = Index + 2;
            Delay *= 0.03f;

            DrawRect = Game1.WhitePixelRect;

            SetDrawOriginToPoint(DrawOriginPosition.Bottom);

            RotationDir = MathStuff.getRandomFloat(-10, 10);

            VSCALE = new Vector2(1, 1);
            SetAllColours(1, 0.2f, 0.2f);
            this.SetAlpha(0.8f);
        }
       
        public void UpdateLightningPiece(float DeltaTime)
        {
            // The passed time is replaced by GameFlags.RefDeltaTime, so delays and colour timing
            // follow that value.
            DeltaTime = GameFlags.RefDeltaTime;
            if (Delay > 0)
            {
                Delay -= DeltaTime;
            }
            // Stretches the one-pixel source to 1000 units tall, making a long ray.
            VSCALE.Y = 1000;
            if(VSCALE.Y > 1000)
            {
                VSCALE.Y = 1000;
            }
            // The spin is applied per call rather than per second, up to 3 radians each update.
            Rotation += RotationDir * 0.3f;
            bActive = Delay <= 0;
            if (bActive)
            {
                this.UpdateColours(DeltaTime);

                AnimFram += DeltaTime;
                if (AnimFram > 0.066f * 10)
                {
                    AnimFram = 0;
                }
            }

        }

        public void DrawLightningPiece()
        {
            if (bActive)
            {
                vLocation = DecksAndDungeons.TowerIntro.ToweEruption.Monolith.MonolithRenderer.LastRenderLocation + new Vector2(0, 0-(65 * Galvovio.ScreenRatioUpwardsMultiplier.Y));
                WorldOffsetDraw(AssetContainer.pointBlendBatch04, AssetContainer.SpriteSheet, vLocation, VSCALE, Rotation);
            }
        }
    }
}
