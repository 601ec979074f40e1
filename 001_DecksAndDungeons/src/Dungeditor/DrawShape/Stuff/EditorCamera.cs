using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using GalvoVio;
using GalvoVio.Camera;
using GalvoVio.Input;

using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Dungeditor.DrawShape.Stuff
{
    /// <summary>
    /// Editor camera: starts over the middle of the map, pans with W/A/S/D or the arrow keys and
    /// zooms with the mouse wheel.
    /// </summary>
    class EditorCamera
    {
        Vector3 Position;

        public EditorCamera(Vector2Int MapSize)
        {
            CameraManager.SetZoomOriginToScreenPercent(new Vector2(0.5f, 0.5f));
            Vector2 Centre = TileMath.GetTileToWorldSpace(new Vector2Int(MapSize.X / 2, MapSize.Y / 2));
            Position = new Vector3(Centre, 1f);
            CameraManager.HardSetCameraPosition(Position, false);
        }

        public void UpdateEditorCamera(Player player, float DeltaTime)
        {
            Vector2 Move = Vector2.Zero;
            if (PC_KeyState.A_Held || PC_KeyState.Held(Keys.Left)) { Move.X -= 1; }
            if (PC_KeyState.D_Held || PC_KeyState.Held(Keys.Right)) { Move.X += 1; }
            if (PC_KeyState.W_Held || PC_KeyState.Up_Held) { Move.Y -= 1; }
            if (PC_KeyState.S_Held || PC_KeyState.Down_Held) { Move.Y += 1; }

            // 400 screen pixels a second at any zoom.
            Position.X += Move.X * 400f * DeltaTime / Position.Z;
            Position.Y += Move.Y * 400f * DeltaTime / Position.Z;
            Position.Z = MathHelper.Clamp(Position.Z + MouseStatus.ScrollWheelMovementThisFrame * 0.001f, 0.25f, 4f);

            CameraManager.HardSetCameraPosition(Position, false);
        }
    }
}
