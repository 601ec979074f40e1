/*
 * Drives the tower eruption. While the sky runs, a sky flash request brings a white overlay up. At
 * full white the sky is dropped, the screen is tinted red, FlashHit is reported and the tower
 * starts. The tower is 20 rows of 18 stone pieces sharing a scroll offset, yloc, which falls by
 * 720 units a second under camera shake; rows scrolled past zero are rebuilt and sent to the back.
 * Once yloc is below -1500, the next recycled row becomes the tower top and sets the stop point.
 * The scroll clamps there, and two seconds later the update returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.TowerIntro.ToweEruption
{
    class TowerEruptionManager
    {
        List<TowerRow> towerrows;
        Random RND;
        /// <summary>
        /// A scroll offset added to every piece's stored Y at draw time.
        /// </summary>
        float yloc;
        float StopLocation;
        GroundMask groundmask;
        /// <summary>
        /// Set by a TowerRow once the top row is placed; StopLocation is only used after this.
        /// </summary>
        bool HasStartedToStop;
        public bool HasStopped;
        GenericUI.BlackOut WhiteFlash;
        LightningSky.LightningSkyManager lightningsky;
        float StartTeleprtDelay;

        public bool TowerIsAnimating;
        GenericUI.BlackOut RedDoom;

        public TowerEruptionManager()
        {
            WhiteFlash = new GenericUI.BlackOut(768);
            WhiteFlash.SetAllColours(1, 1, 1);
            WhiteFlash.SetAlpha(0);
            yloc = -1000;
            RND = new Random(66);
            towerrows = new List<TowerRow>();
            for (int i = 0; i < 20; i++)
            {
                // Each row takes the current yloc as its Y and adds its height, 2 * 21 = 42. The
                // 20 rows therefore stack 42 apart, and yloc ends at -1000 + 840 = -160.
                towerrows.Add(new TowerRow(RND, ref yloc));
            }
            HasStartedToStop = false;
            lightningsky = new LightningSky.LightningSkyManager();
            groundmask = new GroundMask();
            WhiteFlash.SetAlpha(false, 0.2f, 1, 0);
            TowerIsAnimating = false;
            RedDoom = new GenericUI.BlackOut(768);
            RedDoom.SetAllColours(0.5f, 0, 0);
            RedDoom.SetAlpha(0);
        }

        public bool UpdateTowerEruptionManager( float DeltaTime, out bool FlashHit, Overworld.RealTimeController.CharacterController Hiro, 
            Monolith.MonolithRenderer monolithrenderer)
        {
            FlashHit = false;
            // lightningsky becomes null at the flash peak, after which only the tower branch runs.
            if (lightningsky != null)
            {
                lightningsky.UpdateRunesSkyManager(DeltaTime);
            }

            if (!TowerIsAnimating)
            {
                bool DoFullFlash;
                lightningsky.UpdateLightningSkyManager(DeltaTime, out DoFullFlash);
                if (DoFullFlash)
                {
                    WhiteFlash.SetAlpha(false, 0.3f, 0, 1);
                }
            }
            WhiteFlash.UpdateColours(DeltaTime);
            // Needs both a fully white overlay and the sky's own flash flag. The fade-out started
            // at the end of this block then takes fAlpha back off 1.
            if (WhiteFlash.fAlpha == 1 && lightningsky.HasStartedLastFlash)
            {
                FlashHit = true;
                lightningsky = null;
                RedDoom.SetAllColours(0.3f, 0, 0);
                RedDoom.SetAlpha(0.6f);
                TowerIsAnimating = true;
                Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.ThunderTower);
                WhiteFlash.SetAlpha(false, 0.2f, 1, 0);
            }

            if (TowerIsAnimating)
            {
                float LocalDeltaTime = 0;
                if (!HasStopped)
                {

                    GalvoVio.CameraShake.BeginCameraShake(Game1.Rnd, 0.4f);
                    // LocalDeltaTime stays 0 once stopped, and that is the value the ground mask
                    // receives.
                    LocalDeltaTime = DeltaTime * 720;
                    yloc -= LocalDeltaTime;
                    // HasStartedToStop is set inside the row updates below, so the clamp happens
                    // on a later update than the one that placed the top row.
                    if (yloc < StopLocation && HasStartedToStop)
                    {
                        yloc = StopLocation;
                        HasStopped = true;
                        Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.StoneStop);
                    }
                }
                else
                {
                    // Counts two real seconds after the stop and returns true once; later calls
                    // return false.
                    if (StartTeleprtDelay < 2)
                    {
                        StartTeleprtDelay += DeltaTime;
                        if (StartTeleprtDelay >= 2)
                        {
                            return true;
                        }
                    }
                }
                for (int i = 0; i < towerrows.Count; i++)
                {
                    towerrows[i].UpdateTowerRow(yloc, towerrows.Count, RND, ref HasStartedToStop, ref StopLocation);
                }
                groundmask.UpdateGroundMask(DeltaTime, LocalDeltaTime, HasStopped);
            }

            return false;
        }

        public void DrawTowerEruptionManager()
        {
            if (TowerIsAnimating)
            {
                for(int i = 0; i < towerrows.Count; i++)
                {
                    towerrows[i].DrawTowerRow(yloc);
                }
                groundmask.DrawGroundMask();
            }
        }

        public void PostDrawTowerEruptionManager()
        {
            if (lightningsky != null)
            {
                lightningsky.DrawLightningSkyManager();
            }
            RedDoom.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
            WhiteFlash.DrawBlackOut(Vector2.Zero, AssetContainer.pointspritebatch05);
        }
    }

    /// <summary>
    /// One stone strip of a tower row. SetUp picks its sprite and advances the row's X cursor, and
    /// each draw offsets its stored position by the shared scroll.
    /// </summary>
    class TowerPiece : GalvoVio.GameObject
    {
        Microsoft.Xna.Framework.Graphics.Texture2D drawiththis;
        public Vector2 VSCale;
        GameObject Gate;
        public TowerPiece()
        {
            VSCale = new Vector2(1, 2);
            drawiththis = AssetContainer.Tower;
            SetAllColours(0.5f, 0.5f, 1);
        }

        public void SetUp(Random rnd, ref float XLoc, float YLOC, bool IsLastRow, bool DoGate = false)
        {
            // Random.Next excludes the upper bound, so this gives 1 to 11. The value picks one of
            // the 21-pixel-high strips and its overlap.
            int Option = rnd.Next(1, 12);
            
            
            switch (Option)
            {
                case 0:
                    DrawRect = new Rectangle(9, 37, 72, 21);
                    DrawOrigin.X = 5;
                    break;
                case 1:
                    DrawRect = new Rectangle(8, 59, 74, 21);
                    DrawOrigin.X = 6;
                    break;
                case 2:
                    DrawRect = new Rectangle(10, 81, 70, 21);
                    DrawOrigin.X = 7;
                    break;
                case 3:
                    DrawRect = new Rectangle(6, 103, 78, 21);
                    DrawOrigin.X = 10;
                    break;
                case 4:
                    DrawRect = new Rectangle(11, 125, 68, 21);
                    DrawOrigin.X = 3;
                    break;
                case 5:
                    DrawRect = new Rectangle(2, 147, 86, 21);
                    DrawOrigin.X = 14;
                    break;
                case 6:
                    DrawRect = new Rectangle(12, 169, 66, 21);
                    DrawOrigin.X = 2;
                    break;
                case 7:
                    DrawRect = new Rectangle(8, 191, 72, 21);
                    DrawOrigin.X = 5;
                    break;
                case 8:
                    DrawRect = new Rectangle(6, 213, 76, 21);
                    DrawOrigin.X = 7;
                    break;
                case 9:
                    DrawRect = new Rectangle(0, 235, 87, 21);
                    DrawOrigin.X = 13;
                    break;
                case 10:
                    DrawRect = new Rectangle(13, 257, 62, 21);
                    DrawOrigin.X = 0;
                    break;
                case 11:
                    DrawRect = new Rectangle(1, 279, 86, 21);
                    DrawOrigin.X = 14;
                    break;
            }

            // A top-row piece becomes an unscaled 64 by 164 block from the dungeon sheet at full
            // colour. The random draw above still happens, so the row consumes the generator's
            // numbers the same way as a normal row.
            if (IsLastRow)
            {
                VSCale = Vector2.One;
                SetAllColours(Vector3.One);
                DrawRect = new Rectangle(762, 555, 64, 164);
                drawiththis = AssetContainer.DungeonSheet;
                DrawOrigin.X = 0;
                DrawOrigin.Y = 0;
                if (DoGate)
                {
                    Gate = new GameObject();
                    Gate.DrawRect = new Rectangle(0, 947, 158, 66);
                }
            }
            // The cursor advances by the width minus twice the origin. Option 1 (width 74, origin
            // 6) moves it 62, and a top-row piece moves it 64. The 100-unit shift left changes
            // only the stored position, not the cursor.
            vLocation.X = XLoc;
            XLoc -= DrawOrigin.X;
            XLoc += DrawRect.Width - DrawOrigin.X;
            vLocation.Y = YLOC;
            vLocation.X -= 100;

            
        }

        public void UpdateTowerPiece()
        {

        }

        public void DrawTowerPiece(float YLOC)
        {
            WorldOffsetDraw(AssetContainer.pointspritebatch, drawiththis, vLocation + new Vector2(0, YLOC), VSCale);
            if (Gate != null)
            {
                Gate.SetDrawOriginToPoint(DrawOriginPosition.Bottom);
                Gate.vLocation = vLocation + new Vector2(0, YLOC);
                // The gate sits a scaled piece height below the piece's Y, at a fixed X of 350
                // whichever piece carries it.
                Gate.vLocation.Y += DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                Gate.vLocation.X = 0;
                Gate.vLocation.X += 350;

                Gate.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Tower, Gate.vLocation, VSCale);
            }
        }
    }

    class TowerRow
    {
        List<TowerPiece> towerpieces;
        float HEIGHT;
        public TowerRow(System.Random rnd, ref float YLOC)
        {
            float XLOC = -100;
            towerpieces = new List<TowerPiece>();


            // 18 pieces per row, laid out from X = -100 by SetUp's running cursor.
            int Gunk = 18;
            for (int i = 0; i < Gunk; i++)
            {
                towerpieces.Add(new TowerPiece());
            }

            for (int i = 0; i < Gunk; i++)
            {
                towerpieces[i].SetUp(rnd, ref XLOC, YLOC, false);
            }
            // The row height is the first piece's vertical scale of 2 times the 21-pixel strip,
            // which is 42.
            YLOC += towerpieces[0].VSCale.Y * 21;
            HEIGHT = towerpieces[0].VSCale.Y * 21;

        }
        public void UpdateTowerRow(float YLOC, int Total, Random rnd, ref bool HasStartedToStop, ref float StopLocation)
        {
            // A row is recycled once its Y plus HEIGHT, offset by the scroll, drops below zero. It
            // gets new random strips and moves by HEIGHT * Total, 42 * 20 = 840, to the far end of
            // the column. Recycled rows start their cursor at X = 0.
            if (towerpieces[0].vLocation.Y + YLOC + HEIGHT < 0)
            {
                float XLOC = 0;
                float CheckValues = towerpieces[0].vLocation.Y;
                bool ResetFlag = false;
                // Only the first row recycled after yloc passes -1500 becomes the top. Once the
                // flag is set, other rows reaching this point are left unchanged, so the column
                // stops regenerating.
                if (YLOC < -1500 && !HasStartedToStop)
                {
                    HasStartedToStop = true;
                    ResetFlag = true;
                }
                for (int i = 0; i < towerpieces.Count; i++)
                {
                    if (HasStartedToStop)
                    {
                        if (ResetFlag)
                        {
                            towerpieces[i].SetUp(rnd, ref XLOC, CheckValues, true, i == towerpieces.Count - 1);
                            towerpieces[i].vLocation.Y += HEIGHT * Total;
                            if (i == 0)
                            {
                                StopLocation = GroundMask.BaseY + towerpieces[i].vLocation.Y + towerpieces[i].DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y;
                                // Solved so that when yloc equals StopLocation, the first piece's
                                // drawn Y plus its scaled height equals GroundMask.BaseY.
                                StopLocation = -towerpieces[i].vLocation.Y;

                                StopLocation -= towerpieces[i].DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y;

                                StopLocation += GroundMask.BaseY;
                            }
                        }
                    }
                    else
                    {
                        towerpieces[i].SetUp(rnd, ref XLOC, CheckValues, false);
                        towerpieces[i].vLocation.Y += HEIGHT * Total;

                    }
                }
            }
        }

        public void DrawTowerRow(float YLOC)
        {
            for (int i = 0; i < towerpieces.Count; i++)
            {
                towerpieces[i].DrawTowerPiece(YLOC);
            }
        }

    }
}
