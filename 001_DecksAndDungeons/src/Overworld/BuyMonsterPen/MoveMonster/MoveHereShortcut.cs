/*
 * A single move-here text button anchored to a pen tile in world space. Its label depends on
 * whether a new monster is being placed or an existing one moved. The world anchor is converted to
 * screen space on every update and draw, so the button follows the camera.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay;
using GalvoVio;
using Localization = GalvoVio.Localization;
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.MoveMonster
{
    class MoveHereShortcut
    {
        TextButton button;
        Vector2 WorldLoc;
        public Vector2Int TileLocation;
        public MoveHereShortcut (Vector2Int Location, Vector2 CenterLocationInWorldSPace, bool IsPenSelectetForNewMonster)
        {
            TileLocation = new Vector2Int(Location);
            string ttext = Localization.Localization.GetText(244);

            if (IsPenSelectetForNewMonster)
            {
                ttext = Localization.Localization.GetText(245);
            }

            button = new TextButton(ttext, 160);
            WorldLoc = CenterLocationInWorldSPace;
            // The anchor sits 32 left of and 16 below the given centre.
            WorldLoc.X -= 32f;
            WorldLoc.Y += 16f;

            button.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), true);
        }
        public bool UpdateMoveHereShortcut (Player player, float DeltaTime)
        {
            button.vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(WorldLoc);
            return button.UpdateTextButton(player, Vector2.Zero, DeltaTime, 0f);
        }
        public void DrawMoveHereShortcut(bool IsControllerSelected)
        {
            // The controller highlight is forced only when a controller is in use.
            if (IsControllerSelected && GameFlags.IsUsingController)
            {
                button.MouseOver = true;
            }
            button.vLocation = RenderMath.TranslateWorldSpaceToScreenSpace(WorldLoc);
            button.DrawTextButton(Vector2.Zero, 1f);
        }
    }
}
