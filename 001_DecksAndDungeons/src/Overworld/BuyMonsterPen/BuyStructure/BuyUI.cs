/*
 * Sets up buying a monster pen at the tile selected in the overworld. BuyUI snaps the shared
 * selected tile, builds a preview renderer for that tile and prepares the selected-tile helper. It
 * then replaces the caller's buy button, passed by ref, with one priced for the platform, locked
 * when a tile is blocked. BuildingThis draws the pen preview and, once marked built, tints it by
 * the night value.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using BattlePassDisplay = DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.BuyStructure
{
    /// <summary>
    /// Draws one tile type at the selected tile. The position is read at construction, so the tile
    /// must already be snapped.
    /// </summary>
    class BuildingThis
    {
        private bool Built;
        private GamePlay.Dungeon.DungeonTileRenderer dungeontilerenderer;
        public BuildingThis (TileType buildingthis)
        {
            Built = false;
            dungeontilerenderer = new GamePlay.Dungeon.DungeonTileRenderer(OverworldSelection.OverworldSelectManager.SelectedTile, buildingthis, -1, 0);
        }
        public void SetBuilt ()
        {
            Built = true;
        }
        public void DrawBuildingThis ()
        {
            if (Built)
            {
                float a = 0.6f;
                // Red and green drop by 0.6 × NightTimeValue while blue stays at 1; a night value
                // of 1 gives 0.4, 0.4, 1.
                dungeontilerenderer.SetAllColours(1f - NightTime.NightTimeManager.NightTimeValue * a, 1f - NightTime.NightTimeManager.NightTimeValue * a, 1f);
            }
            dungeontilerenderer.DrawDungeonTileRenderer();
        }
    }

    class BuyUI
    {
        private BuildingThis buildingthisThingRenderer;
        public TileType buildingthisitem;
        public BuyUI(Player player, ref SellOrBuyButton sellorbuybutton, ref SelectedTileInOverworld selectedtile)
        {
            //Align tile in the CENTER for small tile sizes
            //Align 3x3 tiles via corner
            //This is because of the unknownslice call in OverworldManager - as its actually a bug.

            bool UseAligner = true;
            if (DebugFlags.IsUsingDirectControl)
            {
                UseAligner = false;
            }
            // Moves X and Y up to the next value whose remainder by 4 is 3. For example, X = 5 has
            // remainder 1 and becomes 7, while X = 7 stays. This is skipped under direct control,
            // and it must run before BuildingThis and SetUpForBuy, which read the snapped tile.
            if (UseAligner)
            {


                //Align to 3 size
                int div = OverworldSelection.OverworldSelectManager.SelectedTile.X % 4;
                if (div != 3)
                {
                    OverworldSelection.OverworldSelectManager.SelectedTile.X += (3 - div);
                }
                div = OverworldSelection.OverworldSelectManager.SelectedTile.Y % 4;
                if (div != 3)
                {
                    OverworldSelection.OverworldSelectManager.SelectedTile.Y += (3 - div);
                }
            }

            buildingthisitem = TileType.MonsterPen;
            this.buildingthisThingRenderer = new BuildingThis(this.buildingthisitem);

            //Must call this - as it goes through dungeonstring and other things.
            selectedtile.SetUpForBuy(TileType.MonsterPen, OverworldSelection.OverworldSelectManager.SelectedTile, player);


            //Basic Set up
            string PriceBuyButton = string.Format(Localization.GetText(234), Localization.GetText(28));
            // When ATileIsBlocked is set, the price label is replaced by the blocked text.
            if (OverworldSelection.OverworldSelectManager.ATileIsBlocked)
            {
                PriceBuyButton = Localization.GetText(235);//235	Blocked
            }

            // The price is 250 coins on the premium PC build and 5000 otherwise. Only the premium
            // build binds the controller confirm face to the buy button.
            if (DebugFlags.IsPremiumPCVersion)
            {
                sellorbuybutton = new SellOrBuyButton(PriceBuyButton, 250, BattlePassDisplay.RewardType.Coin, true, player, false, false, false);

                //Controller Support - Confirm does a buy on max bet screen
                sellorbuybutton.BuyButton.AddControllerButton(GameFlags.GetCorrectButtonFace(PlayerDir.ButtonPressed.Confirm), false);
            }
            else
            {
                sellorbuybutton = new SellOrBuyButton(PriceBuyButton, 5000, BattlePassDisplay.RewardType.Coin, true, player, false, false, false);
            }

            sellorbuybutton.Location = new Vector2(700f, 600f); //So at the bottom right corner (lol)

            if (OverworldSelection.OverworldSelectManager.ATileIsBlocked)
            {
                sellorbuybutton.SetLocked(false);
            }
        }
        /// <summary>
        /// Switches the preview to its night-tinted look.
        /// </summary>
        public void SetBuilt()
        {
            this.buildingthisThingRenderer.SetBuilt();
        }
        public void UpdateBuyUI(Player player, float DeltaTime, ref SellOrBuyButton sellorbuybutton)
        {
           
        }
        public void DrawBuyUI()
        {
            this.buildingthisThingRenderer.DrawBuildingThis();
            
        }
    }

}
