/*
 * Draws a flickering ground strip for the tower eruption. GroundMask lays 512 one-pixel FloorPixel
 * columns and 20 rising wind streaks along the ground line, then draws ten ground tiles over them.
 * While motion continues, each update rerolls colour, alpha and vertical jitter, and wind streaks
 * climb by the distance moved. Once HasStopped is passed, every piece fades toward zero alpha.
 * SpikeLerpers owns oscillators that it advances each update. A FloorPixel given one through
 * SetSpike stretches its height by it when drawn.
 */
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Lerp;
using GalvoVio.Objects;
using System.Collections.Generic;

namespace DecksAndDungeons.TowerIntro.ToweEruption
{
    class FloorPixel : GameObject
    {
        private Vector2 VSCale;
        private Vector2 Spike;
        private int INDEX;
        private Vector2 ExtraOffset;
        private bool WindPixel;
        private float StartY;
        private DualSinOscillator dualsin;
        public FloorPixel(int INDESX, float YPosition, bool IsWindPixel)
        {
            StartY = YPosition;
            this.DrawRect = Game1.WhitePixelRect;
            // Anchor 1 is used for floor columns and 0 for wind streaks, so the two kinds extend
            // from opposite ends of their location.
            this.DrawOrigin.Y = 1;
            this.SetAllColours(0.8f, 0.4f, 0f);
            VSCale = new Vector2(1f, 14f);
            INDEX = INDESX;
            this.vLocation.Y = YPosition;
            this.vLocation.X = INDESX;
            this.ExtraOffset.Y = Game1.Rnd.Next(0, 14);
            // Column i lands at X = i + 100, so the 512 columns span 100 to 611, the same range
            // NewWind picks from.
            vLocation.X = INDEX + 100f;
            VSCale = new Vector2(1f, 25f);
            if (IsWindPixel)
            {
                NewWind(true);
            }
        }
        /// <summary>
        /// Gives a streak a random height from Next(90, 250) and a random X from Next(0, 512) +
        /// 100, then returns it to StartY. At construction it is also lifted by up to Next(0, 400),
        /// so the first streaks start spread out instead of level.
        /// </summary>
        void NewWind(bool IsConstruct)
        {
            VSCale = new Vector2(1f, Game1.Rnd.Next(90, 250));
            vLocation.X = Game1.Rnd.Next(0, 512) + 100f;
            vLocation.Y = StartY;
            if (IsConstruct)
            {
                vLocation.Y -= Game1.Rnd.Next(0, 400);
            }
            WindPixel = true;
            DrawOrigin.Y = 0f;
        }
        public void SetSpike(int EX, int Width, DualSinOscillator _dualsin)
        {
            this.dualsin = _dualsin;
            // The further EX is below Width, the taller the spike. For example, Width 10 and EX 4
            // give a Spike of (0, 30).
            this.Spike = new Vector2(0, (Width - EX) * 5);
        }
        public void UpdateFloorPixel(float DistanceMoved, bool hASsTOPPED, float DeltaTime)
        {
            if (hASsTOPPED)
            {
                // The fade is only started while the target alpha is non-zero, which keeps it from
                // being restarted every frame.
                if (this.fTargetAlpha != 0f)
                {
                    this.SetAlpha(true, 0.1f, 0f, 0f);
                }
                this.UpdateColours(DeltaTime);
                return;
            }
            // Colour, alpha and the vertical offset are rerolled on every moving frame, which
            // makes the strip flicker.
            SetAllColours(MathStuff.getRandomFloat(0.4f, 0.5f), MathStuff.getRandomFloat(0.2f, 0.3f), 0f);
            SetAllColours(MathStuff.getRandomFloat(0.8f, 0.9f), MathStuff.getRandomFloat(0.8f, 0.9f), 1f);
            SetAlpha(0.3f);
            ExtraOffset.Y = Game1.Rnd.Next(10, 15);
            if (WindPixel)
            {
                SetAlpha(0.2f);
                this.vLocation.Y -= DistanceMoved;
                // With anchor 0 the streak spans vLocation.Y to vLocation.Y + VSCale.Y, so it
                // respawns once its lower end is more than 400 above StartY. For example, with
                // StartY 500 and height 100 that happens when vLocation.Y drops below 0.
                if (vLocation.Y + VSCale.Y < StartY - 400)
                {
                    NewWind(false);
                }
            }
        }
        public void DrawFloorPixel()
        {
            if (this.dualsin != null)
            {
                // Spike.X is 0, so only the height changes: Spike.Y is scaled by the two
                // oscillator offsets plus 2, times 3. With offsets summing to 0, a Spike of 30
                // adds 180.
                this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + ExtraOffset,
                (VSCale * Galvovio.ScreenRationReductionMultiplier) + (Spike * new Vector2(1, ((dualsin.CurrentOffset.X + dualsin.CurrentOffset.Y + 2f) * 3f))), 0f);

            }
            else
            {
                this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, vLocation + ExtraOffset, VSCale * Galvovio.ScreenRationReductionMultiplier, 0f);
            }
        }
    }


    class GroundMask
    {
        private List<GameObject> grounds;
        private SpikeLerpers spikelerpers;
        private List<FloorPixel> Pieces;
        private List<FloorPixel> WindPieces;
        /// <summary>
        /// Holds the ground line Y. It is static so other code can read it, and each new GroundMask
        /// rewrites it.
        /// </summary>
        internal static float BaseY;
        public GroundMask()
        {
            this.spikelerpers = new SpikeLerpers();
            this.grounds = new List<GameObject>();
            Vector2 Y = TileMath.GetTileToWorldSpace(new Vector2Int(0, 6));
            for (int i = 0; i < 10; i++)
            {
                this.grounds.Add(new GameObject());
                this.grounds[i].DrawRect = new Rectangle(1, 1014, 228, 10);
                this.grounds[i].vLocation.X = i * 228;
                // Ten 228-wide segments start at X -512, so together they cover -512 to 1768.
                this.grounds[i].vLocation.X -= 512;
                this.grounds[i].DrawOrigin.Y = 10;
                this.grounds[i].vLocation.Y = Y.Y + (16f * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            }
            BaseY = Y.Y + (16f * Galvovio.ScreenRatioUpwardsMultiplier.Y);


            this.Pieces = new List<FloorPixel>();
            for (int i = 0; i < 512; i++)
            {
                this.Pieces.Add(new FloorPixel(i, this.grounds[0].vLocation.Y, false));
            }

            this.WindPieces = new List<FloorPixel>();
            for (int i = 0; i < 20; i++)
            {
                this.WindPieces.Add(new FloorPixel(Game1.Rnd.Next(0, 512), this.grounds[0].vLocation.Y, true));
            }
        }
        void CreateSpike(int Index)
        {
        }
        public void UpdateGroundMask(float DeltaTime, float DistanceMoved, bool HasStopped)
        {
            this.spikelerpers.UpdateSpikeLerpers(DeltaTime);
            for (int i = 0; i < Pieces.Count; i++)
            {
                // Every piece gets the same DistanceMoved and HasStopped, so the whole strip stops
                // and fades together.
                this.Pieces[i].UpdateFloorPixel(DistanceMoved, HasStopped, DeltaTime);
            }
            for (int i = 0; i < WindPieces.Count; i++)
            {
                this.WindPieces[i].UpdateFloorPixel(DistanceMoved, HasStopped, DeltaTime);
            }
        }
        public void DrawGroundMask()
        {

            for (int i = 0; i < Pieces.Count; i++)
            {
                this.Pieces[i].DrawFloorPixel();
            }
            for (int i = 0; i < WindPieces.Count; i++)
            {
                this.WindPieces[i].DrawFloorPixel();
            }
            // The ground segments are drawn after the pixels so they sit on top of them.
            for (int i = 0; i < grounds.Count; i++)
            {
                this.grounds[i].WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Tower);
            }
        }
    }
    class SpikeLerpers
    {
        private List<DualSinOscillator> dualsins;
        public SpikeLerpers()
        {
            this.dualsins = new List<DualSinOscillator>();
        }
        public DualSinOscillator GetNewSpike()
        {
            // Both random arguments fall between 0.3 and 1.05 (0.2 to 0.7 times 1.5). The
            // oscillator is kept in the list so UpdateSpikeLerpers advances it, and the caller
            // receives the same instance.
            DualSinOscillator ds = new DualSinOscillator(MathStuff.getRandomFloat(0.2f, 0.7f) * 1.5f, MathStuff.getRandomFloat(0.2f, 0.7f) * 1.5f, 1f, 1f);
            this.dualsins.Add(ds);
            return ds;
        }
        public void UpdateSpikeLerpers(float DeltaTime)
        {
            for (int i = 0; i < dualsins.Count; i++)
            {

                dualsins[i].UpdateDualSinOscillator(DeltaTime);
            }

        }
        public void DrawSpikeLerpers()
        {


        }
    }
    
}
