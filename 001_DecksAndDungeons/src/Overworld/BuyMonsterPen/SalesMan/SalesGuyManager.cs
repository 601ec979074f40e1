/*
 * Shows the Barret character with sales text that slides in from the left on creation and back out
 * on Exit. X = 110 + value × 600, which runs from -490, off screen, to 110. The text box is
 * replaced when a new tile is selected or something is built or sold. Its text advances only while
 * the slide sits at exactly 0.
 */
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.SalesMan
{
    class SalesGuyManager
    {
        private GenericUI.CharacterAndText.CharacterAndTextManager characterandtext;
        private GalvoVio.LerpHandler_Float lerper;
        public SalesGuyManager(Player player)
        {
            characterandtext = new GenericUI.CharacterAndText.CharacterAndTextManager(Characters.CharacterType.Barret, SalesManText.GetSalesManText(player), 0.3f, 3f * GalvoVio.Galvovio.UltraWideSreenDownardsMultiplier, false);

            lerper = new GalvoVio.LerpHandler_Float();
            lerper.SetLerp(true, -1f, 0f, 3f, false);
        }
        public void Exit ()
        {
            // Reverses the entry slide from 0 back to -1, which also pauses text updates.
            lerper.SetLerp(false, 0f, -1f, 3f, true);
        }
        public void SelectedNewTile (Player player)
        {
            characterandtext.StartNewTextBox(SalesManText.GetSalesManText(player), -1f, false);
        }
        public void UpdateSalesGuyManager(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            characterandtext.UpdateCharacterAndTextManager(DeltaTime, lerper.Value == 0f);
        }
        public void SetJustBuilt (DungeonTiles.TileType tilesold, Player player)
        {
            characterandtext.StartNewTextBox(SalesManText.GetJustBuiltText(tilesold, player), -1f, false);
        }
        public void SetJustDestoyed (DungeonTiles.TileType tilesold, Player player)
        {
            characterandtext.StartNewTextBox(SalesManText.GetJustSoldText(tilesold, player), -1f, false);
        }
        public void DrawSalesGuyManager ()
        {
            characterandtext.DrawCharacterAndTextManager(new Vector2(110f + lerper.Value * 600f, 660f), AssetContainer.pointspritebatch03, false);
        }

    }
}
