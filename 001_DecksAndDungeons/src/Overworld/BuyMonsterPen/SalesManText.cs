/*
 * Picks the salesman's speech lines at random from localized text IDs for three moments: after a
 * build, after a demolition, and when a tile is selected. GetJustBuiltText and GetJustSoldText
 * each draw one of ten lines from the shared Game1.Rnd, and some lines are filled with the tile
 * type's name. GetSalesManText walks nearly the same tile cases as the panel's SetUpSellOrBuy,
 * reading the shared selection and forbidden-zone statics, and draws from the pool of lines for
 * the case it finds. Every draw advances the shared generator, so repeated calls can return
 * different text.
 */
using System;
using System.Linq;

namespace DecksAndDungeons.Overworld.BuyMonsterPen
{
    class SalesManText
    {
        /// <summary>
        /// Next(0, 10) yields 0 to 9, so the default branch covers 9 and each of the ten lines is
        /// equally likely. Cases 0, 2 and 3 insert the built tile's name.
        /// </summary>
        internal static string GetJustBuiltText(DungeonTiles.TileType TileBuilt, Player player)
        {
            int Rnd = Game1.Rnd.Next(0, 10);
            switch (Rnd)
            {
                case 0: return string.Format(GalvoVio.Localization.Localization.GetText(528), DungeonTiles.TileData.GetTileTypeName(TileBuilt));
                case 1: return (GalvoVio.Localization.Localization.GetText(529));
                case 2: return string.Format(GalvoVio.Localization.Localization.GetText(530), DungeonTiles.TileData.GetTileTypeName(TileBuilt)); ;
                case 3: return string.Format(GalvoVio.Localization.Localization.GetText(531), DungeonTiles.TileData.GetTileTypeName(TileBuilt));
                case 4: return (GalvoVio.Localization.Localization.GetText(532));
                case 5: return GalvoVio.Localization.Localization.GetText(533);
                case 6: return GalvoVio.Localization.Localization.GetText(534);
                case 7: return GalvoVio.Localization.Localization.GetText(535);
                case 8: return GalvoVio.Localization.Localization.GetText(536);
                default: return GalvoVio.Localization.Localization.GetText(537);
            }
        }

        /// <summary>
        /// Uses the same ten-way draw as GetJustBuiltText. Cases 1, 2 and 7 insert the demolished
        /// tile's name, and case 8 also inserts the player's tracked BuildingsDestroyed count.
        /// </summary>
        internal static string GetJustSoldText(DungeonTiles.TileType tiledestroyed, Player player)
        {
            int Rnd = Game1.Rnd.Next(0, 10);
            switch (Rnd)
            {
                case 0: return GalvoVio.Localization.Localization.GetText(538);
                case 1: return string.Format(GalvoVio.Localization.Localization.GetText(539), DungeonTiles.TileData.GetTileTypeName(tiledestroyed));
                case 2: return string.Format(GalvoVio.Localization.Localization.GetText(540), DungeonTiles.TileData.GetTileTypeName(tiledestroyed));
                case 3: return GalvoVio.Localization.Localization.GetText(541);
                case 4: return GalvoVio.Localization.Localization.GetText(542);
                case 5: return GalvoVio.Localization.Localization.GetText(543);
                case 6: return GalvoVio.Localization.Localization.GetText(544);
                case 7: return string.Format(GalvoVio.Localization.Localization.GetText(545), DungeonTiles.TileData.GetTileTypeName(tiledestroyed)); ;
                case 8: return string.Format(GalvoVio.Localization.Localization.GetText(546), DungeonTiles.TileData.GetTileTypeName(tiledestroyed),player.tracking.BuildingsDestroyed);
                default: return GalvoVio.Localization.Localization.GetText(547);
            }
        }
        /// <summary>
        /// Chooses the line from whatever the shared selection and IsForbiddenZone hold at the time
        /// of the call. Cases are tested in this order: forbidden zone, buildings with no action, a
        /// pen while fewer than three pens exist, a pen with a monster, empty ground, and anything
        /// else.
        /// </summary>
        internal static string GetSalesManText(Player player)
        {
            if(GenericUI.SelectedTileInOverworld.IsForbiddenZone)
            {
                // Without the axe hand there is nothing to buy here, and one of three lines is
                // picked. Next(0, 3) gives 0 to 2, so the default covers 2.
                if (player.stats.HasAxeHand() == false)
                {
                    int Rnd = Game1.Rnd.Next(0, 3);
                    switch (Rnd)
                    {
                        case 0: return GalvoVio.Localization.Localization.GetText(557);
                        case 1: return GalvoVio.Localization.Localization.GetText(558);
                        default: return GalvoVio.Localization.Localization.GetText(559);
                    }
                }
                // With the axe hand, one of ten lines is picked from the values 0 to 9.
                int Rnd2 = Game1.Rnd.Next(0, 10);
                switch (Rnd2)
                {
                    case 0: return GalvoVio.Localization.Localization.GetText(36);
                    case 1: return GalvoVio.Localization.Localization.GetText(37);
                    case 2: return GalvoVio.Localization.Localization.GetText(38);
                    case 3: return GalvoVio.Localization.Localization.GetText(39);
                    case 4: return GalvoVio.Localization.Localization.GetText(40);
                    case 5: return GalvoVio.Localization.Localization.GetText(41);
                    case 6: return GalvoVio.Localization.Localization.GetText(42);
                    case 7: return GalvoVio.Localization.Localization.GetText(548);
                    case 8: return GalvoVio.Localization.Localization.GetText(549);
                    case 9: return GalvoVio.Localization.Localization.GetText(550);
                    case 10: return GalvoVio.Localization.Localization.GetText(551);
                    default: return GalvoVio.Localization.Localization.GetText(43);
                }
            }
            else
            {
                if (Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.House ||
                    Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.AuctionHouse ||
                    Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.TrackerHouse ||
                    Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.CollectablesShop ||
                    Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.GarrettHouse)
                {
                    // One fixed line covers every building that gets no button in the panel.
                    return GalvoVio.Localization.Localization.GetText(44);
                }
                else
                {
                    // The pen-count check comes before the monster check here, so with fewer than
                    // three pens this line is returned even when the pen holds a monster.
                    if (Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.MonsterPen && player.homelayout.GetTotalMonsterPens() < 3)
                    {
                        return GalvoVio.Localization.Localization.GetText(560); ;
                    }
                    else
                    {
                        if (Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.MonsterPen
                            && Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding != Characters.CharacterType.Count)
                        {
                            // Ten lines. Cases 1, 2, 6 and 8 insert the selected monster's display
                            // name.
                            int Rnd2 = Game1.Rnd.Next(0, 10);

                            switch (Rnd2)
                            {
                                case 0: return GalvoVio.Localization.Localization.GetText(45);
                                case 1: return string.Format(GalvoVio.Localization.Localization.GetText(46), EnemyData.GetEnemyDisplayName(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding));
                                case 2: return string.Format(GalvoVio.Localization.Localization.GetText(47), EnemyData.GetEnemyDisplayName(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding));
                                case 3: return GalvoVio.Localization.Localization.GetText(48);
                                case 4: return GalvoVio.Localization.Localization.GetText(49);
                                case 5: return GalvoVio.Localization.Localization.GetText(50);
                                case 6: return string.Format(GalvoVio.Localization.Localization.GetText(51), EnemyData.GetEnemyDisplayName(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding));
                                case 7: return GalvoVio.Localization.Localization.GetText(52);
                                case 8: return string.Format(GalvoVio.Localization.Localization.GetText(53), EnemyData.GetEnemyDisplayName(Overworld.OverworldSelection.OverworldSelectManager.SelectedMonsterInBuilding));
                                default: return GalvoVio.Localization.Localization.GetText(54);
                            }
                        }
                        else
                        {
                            // Empty ground outside the forbidden zone. A blocked build site is
                            // checked first and has its own lines; a free site falls through to
                            // the general build lines.
                            if (Overworld.OverworldSelection.OverworldSelectManager.LastSelectedTileType == DungeonTiles.TileType.Null
                            && GenericUI.SelectedTileInOverworld.IsForbiddenZone == false)
                            {
                                if (Overworld.OverworldSelection.OverworldSelectManager.ATileIsBlocked)
                                {
                                    // When the blocker cannot be sold, the line is chosen by the
                                    // blocking tile type: four specific types and one fallback for
                                    // any other type.
                                    if (Overworld.OverworldSelection.OverworldSelectManager.ATileIsBlockedByAnUnsellable)
                                    {
                                        Game1.Rnd.Next(0, 4);
                                        if (Overworld.OverworldSelection.OverworldSelectManager.UnsellableTileBlocking == DungeonTiles.TileType.AuctionHouse)
                                        {
                                            return GalvoVio.Localization.Localization.GetText(553);
                                        }
                                        else if (Overworld.OverworldSelection.OverworldSelectManager.UnsellableTileBlocking == DungeonTiles.TileType.CollectablesShop)
                                        {
                                            return GalvoVio.Localization.Localization.GetText(555);
                                        }
                                        else if (Overworld.OverworldSelection.OverworldSelectManager.UnsellableTileBlocking == DungeonTiles.TileType.TrackerHouse)
                                        {
                                            return GalvoVio.Localization.Localization.GetText(556);
                                        }
                                        else if (Overworld.OverworldSelection.OverworldSelectManager.UnsellableTileBlocking == DungeonTiles.TileType.House)
                                        {
                                            return GalvoVio.Localization.Localization.GetText(552);
                                        }
                                        else
                                        {
                                            return GalvoVio.Localization.Localization.GetText(554);
                                        }
                                    }
                                    // Next(0, 9) gives 0 to 8, so the default covers 8 and each of
                                    // the nine blocked-site lines is equally likely.
                                    int Rnd = Game1.Rnd.Next(0, 9);
                                    switch (Rnd)
                                    {
                                        case 0: return GalvoVio.Localization.Localization.GetText(561);
                                        case 1: return GalvoVio.Localization.Localization.GetText(562);
                                        case 2: return GalvoVio.Localization.Localization.GetText(563);
                                        case 3: return GalvoVio.Localization.Localization.GetText(564);
                                        case 4: return GalvoVio.Localization.Localization.GetText(565);
                                        case 5: return GalvoVio.Localization.Localization.GetText(566);
                                        case 6: return GalvoVio.Localization.Localization.GetText(567);
                                        case 7: return GalvoVio.Localization.Localization.GetText(568);
                                        default: return GalvoVio.Localization.Localization.GetText(569);
                                    }
                                }
                                // Free build site: one of ten lines.
                                int Rnd2 = Game1.Rnd.Next(0, 10);
                                switch (Rnd2)
                                {
                                    case 0: return GalvoVio.Localization.Localization.GetText(570);
                                    case 1: return GalvoVio.Localization.Localization.GetText(571);
                                    case 2: return GalvoVio.Localization.Localization.GetText(572);
                                    case 3: return GalvoVio.Localization.Localization.GetText(573);
                                    case 4: return GalvoVio.Localization.Localization.GetText(574);
                                    case 5: return GalvoVio.Localization.Localization.GetText(575);
                                    case 6: return GalvoVio.Localization.Localization.GetText(576);
                                    case 7: return GalvoVio.Localization.Localization.GetText(577);
                                    case 8: return GalvoVio.Localization.Localization.GetText(578);
                                    default: return GalvoVio.Localization.Localization.GetText(579);
                                }
                            }
                            else
                            {
                                // Any other tile, such as a building the panel offers to demolish
                                // or a pen without a monster once three pens exist: one of six
                                // lines, with the default covering 5.
                                int Rnd2 = Game1.Rnd.Next(0, 6);
                                switch (Rnd2)
                                {                                   
                                    case 0: return GalvoVio.Localization.Localization.GetText(580);
                                    case 1: return GalvoVio.Localization.Localization.GetText(581);
                                    case 2: return GalvoVio.Localization.Localization.GetText(582);
                                    case 3: return GalvoVio.Localization.Localization.GetText(583);
                                    case 4: return GalvoVio.Localization.Localization.GetText(584);
                                    default: return GalvoVio.Localization.Localization.GetText(585);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
