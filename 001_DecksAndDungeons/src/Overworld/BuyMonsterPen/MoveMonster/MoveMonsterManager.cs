/*
 * Runs the screen for moving an existing monster to another pen: a gold heading naming the
 * selected monster, the move-here shortcuts and a close button. Update returns true when a move
 * completes, after setting ScrubAllMonsterPens and saving, or when close is pressed. Callers
 * cannot tell the two cases apart from the result.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.GenericUI;
using GalvoVio.Localization;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.MoveMonster
{
    class MoveMonsterManager
    {
        private Vector2Int SelectedLocstionToMoveFrom;
        private MoveHereShortcuts movehereshortcuts;
        private SimpleTextHandler text;
        private GameObjectNineSlice TextFrame;
        private CloseButton close;

        public MoveMonsterManager (Vector2Int _SelectedLocstionToMoveFrom, Player player)
        {

            close = new CloseButton();
            SelectedLocstionToMoveFrom = _SelectedLocstionToMoveFrom;
            // false makes the shortcuts transfer the existing pet rather than place a captured
            // one.
            movehereshortcuts = new MoveHereShortcuts(player, false);

            float TextScale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                TextScale = RenderMath.GetPixelSizeBestMatch(2f);
            }

            // The name comes from the static OverworldSelectManager.SelectedMonsterInBuilding,
            // which must be set before construction.
            text = new SimpleTextHandler(string.Format(Localization.GetText(246), EnemyData.GetEnemyDisplayName(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding)), true, 9f, TextScale);
            text.AutoCompleteParagraph();
            text.paragraph.linemaker.SetAllColours(ColourData.Gold);
            text.Location = new Vector2(512f, 80f);
            TextFrame = new GameObjectNineSlice(new Rectangle(145, 650, 21, 21), 7, -1);
            TextFrame.vLocation = new Vector2(512f, 60f);
            // Overrides the Y just set, leaving the frame at (512, 80), level with the text.
            TextFrame.vLocation.Y = 80f;
            TextFrame.scale = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                // The premium PC frame uses a best-match scale for 1, while the text uses 2.
                TextFrame.scale = RenderMath.GetPixelSizeBestMatch(1f);
            }
        }
        
        public bool UpdateMoveMonsterManager (Player player, float DeltaTime)
        {
            if (movehereshortcuts.UpdateMoveHereShortcuts(player, DeltaTime, SelectedLocstionToMoveFrom))
            {
                GameFlags.ScrubAllMonsterPens = true;
                player.SaveThisPlayer();
                return true;
            }
            if (close.UpdateCloseButton(Vector2.Zero, player))
            {
                return true;
            }
            return false;
        }
        public void DrawMoveMonsterManager ()
        {
            // The shortcuts are drawn before the heading frame, so the frame and text overlap
            // them.
            movehereshortcuts.DrawMoveHereShortcuts();
            TextFrame.DrawGameObjectNineSlice(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Vector2.Zero, new Vector2(800f, 50f));
            text.DrawSimpleTextHandler(Vector2.Zero, 1f, AssetContainer.pointspritebatch03);
            close.DrawCloseButton(Vector2.Zero, 1f);
        }
    }
}
