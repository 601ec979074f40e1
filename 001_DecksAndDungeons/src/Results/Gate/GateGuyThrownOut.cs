/*
 * Plays a short sprite-strip animation, then waits for a tap or a right or confirm press; once one
 * arrives, it eases the shared world zoom and vertical offset with a sin lerper. The owner calls
 * the update every frame. The update starts the failed-garden song on its first call, steps the
 * animation and writes Galvovio.WorldOriginandScale. IsExiting is public, so callers can read when
 * the exit has begun.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Dungeon;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Lerp;

namespace DecksAndDungeons.Results.Gate
{
    class GateGuyThrownOut : GameObject
    {
        float MusicDelay = 2;

        float FrameTimer;
        int  Frame;

        public bool IsExiting;

        SinLerper sinlerper;

        /// <summary>
        /// World Y captured at construction; each offset below is applied relative to it rather
        /// than added up, so repeated updates do not drift.
        /// </summary>
        float OriginalY;

        public GateGuyThrownOut()
        {
            DrawRect = new Rectangle(0, 720, 106, 127);
            // Starting at -1 holds the first frame for 1.2 seconds (from -1 to past 0.2) before
            // the strip starts advancing.
            FrameTimer = -1;

            OriginalY = Galvovio.WorldOriginandScale.Y;

            sinlerper = new SinLerper();

            sinlerper.SetLerp(SinCurveType.Linear,1, 0, 1);

          

        }

        public void SetToPVPColours()
        {
            SetAllColours(DungeonLayoutManager.PVPCOlours);
        }
        public void UpdateGateGuyThrownOut(float DeltaTime, Player player)
        {
            // Zeroing and then subtracting leaves MusicDelay at or below zero, so the song request
            // runs only on the first update.
            if(MusicDelay > 0)
            {
                MusicDelay = 0;

                MusicDelay -= DeltaTime;
                MusicManager.playsong(SongTitle.FailedGarden, true);
            }

            if (Frame < 10)
            {
                FrameTimer += DeltaTime;

                // Each 0.2 seconds moves the source rectangle one 107-pixel cell right; Frame 10
                // reads from X = 1070 and ends the animation.
                if(FrameTimer > 0.2f)
                {
                    Frame +=1;
                    DrawRect = new Rectangle(0, 720, 106, 127);
                    DrawRect.X += 107 * Frame;

                    FrameTimer  = 0;
                }

            }
            else
            {
                if(IsExiting ==false)
                {
                    // A non-negative X in the first released-tap slot counts as a tap.
                    if(player.player.touchinput.ReleaseTapArray[0].X >=0
                        || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.AnyRight]
                        || player.inputmap.PressedThisFrame[(int)PlayerDir.ButtonPressed.Confirm])
                    {
                        IsExiting = true;



                    }
                }

            }

              
            // The world zoom and vertical offset are written every update, so changes made
            // elsewhere to Galvovio.WorldOriginandScale are overwritten while this runs.
            Galvovio.WorldOriginandScale.Z = 3;
            // Example: with both ratio multipliers at 1, Height = -60 + (70 - 70) = -60, so Y
            // rests at OriginalY - 60.
            float Height = -60 * Galvovio.ScreenRationReductionMultiplier.Y;
            float Height1 = 70 *Galvovio.ScreenRatioUpwardsMultiplier.Y;
            Height1 -=70;
            Height += Height1;

            Galvovio.WorldOriginandScale.Y = OriginalY + Height;


            if (IsExiting == true)
            {
                sinlerper.UpdateSinLerper(DeltaTime);

                
                // At a CurrentValue of 1 the zoom is 2 and Y becomes OriginalY + Height2; at 0
                // both match the resting values set above.
                Galvovio.WorldOriginandScale.Z = 3 - sinlerper.CurrentValue;

                Galvovio.WorldOriginandScale.Y = OriginalY + (Height * (1-sinlerper.CurrentValue));

                float Height2 = 120 *Galvovio.ScreenRatioUpwardsMultiplier.Y;
                Height2 -=120;
                Galvovio.WorldOriginandScale.Y += Height2 * sinlerper.CurrentValue;
            }
            

        }

        public void DrawGateGuyThrownOut()
        {
            // Anchored to tile (9,0), raised by 32 times the upward ratio multiplier and nudged 11
            // units right.
            vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(9,0));
            vLocation.Y -= 32 * Galvovio.ScreenRatioUpwardsMultiplier.Y;

            vLocation.X += 11;

            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonSheet);
        }
    }
}
