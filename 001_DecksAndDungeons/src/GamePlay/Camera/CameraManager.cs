/*
 * Keeps the game camera framed on the tile map. The constructor centres the camera on the play
 * area and works out the zoom limits. UpdateCamera runs each frame: it plays an optional opening
 * zoom, applies pinch and wheel zoom, pans by touch drag and clamps the result. SetMaximumZoom
 * sets the engine's world scale and MinZoom from the map size, so the constructor calls it before
 * fixing MaxZoom and the starting zoom. LastSetPosition holds the camera position between frames
 * and is pushed to the engine through HardSetCameraPosition.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Camera;
using GalvoVio.Input;
using GalvoVio.Lerp;

namespace DecksAndDungeons.GamePlay.Camera
{
    internal class CameraManager
    {
        private Vector2 WorldCenter;

        private Vector3 LastSetPosition;

        public bool ForceZoomToMax = false;

        private bool AllowZoom;

        private float CurrentZoom;

        private float MaxZoom;

        private float MinZoom;

        private bool DoZoomInAtStart = false;

        private SinLerper sinlerper;

        /// <summary>
        /// Sits beside PixelZoom in every screen-to-world conversion; it stays 1 unless the
        /// constructor is asked to factor in screen ratio.
        /// </summary>
        private float ZMUlt = 1f;

        public CameraManager(bool FactorInScreenRatio = false, bool _AllowZoom = false, bool _DoZoomInAtStart = false)
        {
            AllowZoom = _AllowZoom;
            if (FactorInScreenRatio)
            {
                ZMUlt = GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier;
            }

            GalvoVio.Camera.CameraManager.SetZoomOriginToScreenPercent(new Vector2(0.5f, 0.5f));
            GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(512f / (GameFlags.PixelZoom * ZMUlt),
                768f / (GameFlags.PixelZoom * ZMUlt) / 2f, GameFlags.PixelZoom * ZMUlt));
            WorldCenter = TileMath.GetPlayCenter();
            MaxZoom = LastSetPosition.Z;

            // Premium builds start at zoom 2, or at MinZoom if that is larger. Other builds start
            // at the PixelZoom-based zoom, which becomes MaxZoom in both cases.
            if (DebugFlags.IsPremiumPCVersion)
            {
                LastSetPosition = new Vector3(WorldCenter.X, WorldCenter.Y, GameFlags.PixelZoom * ZMUlt);
                CurrentZoom = LastSetPosition.Z;
                SetMaximumZoom(SetToThatLevel: false);
                MaxZoom = CurrentZoom;
                LastSetPosition.Z = System.Math.Max(MinZoom, 2f);
                CurrentZoom = LastSetPosition.Z;
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(LastSetPosition);
            }
            else
            {
                LastSetPosition = new Vector3(WorldCenter.X, WorldCenter.Y, GameFlags.PixelZoom * ZMUlt);
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(LastSetPosition);
                CurrentZoom = LastSetPosition.Z;
                SetMaximumZoom(SetToThatLevel: false);
                MaxZoom = CurrentZoom;
            }

            DoZoomInAtStart = _DoZoomInAtStart;
            // The opening zoom eases from MinZoom up to the starting zoom over 2 units of
            // DeltaTime; user zoom is ignored until it finishes.
            if (DoZoomInAtStart)
            {
                sinlerper = new SinLerper();
                sinlerper.SetLerp(SinCurveType.SinUp, 2f, MinZoom, CurrentZoom);
            }
        }

        public void SetMaximumZoom(bool SetToThatLevel = true)
        {
            // Fits the map plus four spare tiles into a 1024 by 768 screen, and the engine scale
            // takes the smaller fit; MinZoom is always the height fit. With a 12 by 8 map, 64-unit
            // tiles and a multiplier of 1, both fits come to 1.
            float SpareTiles = 4f;
            GalvoVio.Galvovio.WorldOriginandScale.Z = 1024f / ((TileMath.WidthAndHeight.X + SpareTiles) * TileMath.TileSize);
            float FitZoomY = 768f * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y / ((TileMath.WidthAndHeight.Y + SpareTiles) * TileMath.TileSize);
            MinZoom = FitZoomY;
            if (FitZoomY < GalvoVio.Galvovio.WorldOriginandScale.Z)
            {
                GalvoVio.Galvovio.WorldOriginandScale.Z = FitZoomY;
            }
        }

        public void UpdateCamera(Player player, float DeltaTime)
        {
            if (sinlerper != null)
            {
                sinlerper.UpdateSinLerper(DeltaTime);
                LastSetPosition.Z = sinlerper.CurrentValue;
                GalvoVio.Camera.CameraManager.HardSetCameraPosition(LastSetPosition);
                if (sinlerper.IsComplete)
                {
                    sinlerper = null;
                }
            }

            bool CanMoveOnXAxsis = false;
            bool CanMoveOnYAxsis = false;
            // An axis pans only when the map is more than 8 tiles across it (height scaled by the
            // screen ratio multiplier); otherwise that axis keeps its centred position.
            if (TileMath.WidthAndHeight.X > 8)
            {
                CanMoveOnXAxsis = true;
            }
            if (TileMath.WidthAndHeight.Y > 8 * GalvoVio.Galvovio.ScreenRationReductionMultiplier.Y)
            {
                CanMoveOnYAxsis = true;
            }

            if (ForceZoomToMax)
            {
                CanMoveOnYAxsis = false;
                CanMoveOnXAxsis = false;
            }

            bool flag = true;
            if (flag && sinlerper == null && player != null)
            {
                float pinchDelta = GalvoVio.Input.PinchInput.UpdatePinch(player.player.touchinput.MultiTouchTouchLocations, out Vector2 _);
                // Pinch and wheel deltas are scaled by the current world scale so zoom speed stays
                // proportional, then clamped to the constructor's limits.
                CurrentZoom += pinchDelta / 1024f * (GalvoVio.Galvovio.WorldOriginandScale.Z * 2f);
                CurrentZoom += player.inputmap.momentumwheel.MovementThisFrame * 0.002f * GalvoVio.Galvovio.WorldOriginandScale.Z;
                CurrentZoom = MathHelper.Clamp(CurrentZoom, MinZoom, MaxZoom);
                LastSetPosition.Z = CurrentZoom;
            }

            if (player != null && (player.player.touchinput.DragVectorThisFrame != Vector2.Zero || flag))
            {
                // Only one touch pans, so a two-finger pinch zooms without moving the view.
                // Dividing by the world scale turns screen pixels into world units, and
                // subtracting makes the map follow the finger.
                if (player.player.touchinput.TouchCount <= 1 || !flag)
                {
                    if (CanMoveOnXAxsis)
                    {
                        LastSetPosition.X -= player.player.touchinput.DragVectorThisFrame.X / GalvoVio.Galvovio.WorldOriginandScale.Z;
                    }
                    if (CanMoveOnYAxsis)
                    {
                        LastSetPosition.Y -= player.player.touchinput.DragVectorThisFrame.Y / GalvoVio.Galvovio.WorldOriginandScale.Z;
                    }
                }

                GalvoVio.Camera.CameraManager.HardSetCameraPosition(LastSetPosition);
            }

            int EdgeInsetTiles = 0;
            if (GameFlags.ForcedForest)
            {
                EdgeInsetTiles = 2;
            }

            // The forced forest insets the limits by two tiles. Subtracting 512, and 384 less a
            // tile, over the zoom divisor keeps the centre back from the far edges.
            float MaxX = (TileMath.WidthAndHeight.X + 1 - EdgeInsetTiles) * TileMath.TileSize + TileMath.HalfTileSize - TileMath.HalfTileSize;
            float MaxY = (TileMath.WidthAndHeight.Y - EdgeInsetTiles) * TileMath.TileSize - TileMath.HalfTileSize;
            MaxY *= GalvoVio.Galvovio.ScreenRatioUpwardsMultiplier.Y;
            MaxY -= (384f - TileMath.TileSize) / (GameFlags.PixelZoom * ZMUlt);
            MaxX -= 512f / (GameFlags.PixelZoom * ZMUlt);
            if (CanMoveOnXAxsis)
            {
                // Low X limit, e.g. with no inset, 64-unit tiles, PixelZoom 2 and ZMUlt 1: (512 -
                // 320) / 2 = 96.
                float num6 = 512f + EdgeInsetTiles * 64;
                if (LastSetPosition.X < (num6 - TileMath.TileSize * 5f) / (GameFlags.PixelZoom * ZMUlt))
                {
                    LastSetPosition.X = (num6 - TileMath.TileSize * 5f) / (GameFlags.PixelZoom * ZMUlt);
                }
                if (LastSetPosition.X > MaxX)
                {
                    LastSetPosition.X = MaxX;
                }
            }
            if (CanMoveOnYAxsis)
            {
                float num7 = 384 + EdgeInsetTiles * 64;
                if (LastSetPosition.Y < (num7 - TileMath.TileSize * 3f) / (GameFlags.PixelZoom * ZMUlt))
                {
                    LastSetPosition.Y = (num7 - TileMath.TileSize * 3f) / (GameFlags.PixelZoom * ZMUlt);
                }
                if (LastSetPosition.Y > MaxY)
                {
                    LastSetPosition.Y = MaxY;
                }
            }

            GalvoVio.Camera.CameraManager.HardSetCameraPosition(new Vector3(LastSetPosition.X, LastSetPosition.Y, LastSetPosition.Z));

            // While forced to max zoom, the engine scale is refitted every frame after
            // positioning.
            if (ForceZoomToMax)
            {
                SetMaximumZoom();
            }
        }
    }
}
