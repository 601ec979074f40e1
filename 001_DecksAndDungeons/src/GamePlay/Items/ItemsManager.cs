/*
 * Builds the starting set of map items for a wave, then passes turn, update and draw calls on to
 * an ItemsOnMapManager. The constructor picks one layout by a fixed priority. The order is a boss
 * wave, then the two CatchAMonster tutorials, then the daily vault, then the pet monster tutorial,
 * and otherwise the default crates with rogue-mode extras. Items added through AddItem go into the
 * render list and, when flagged, into CurrentMapStatus too. Every AddItem call in the constructor
 * passes that flag.
 */
using DecksAndDungeons.GamePlay.BossData;
using DecksAndDungeons.GamePlay.Items.OnMap;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Items;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.Tutorials.Special;
using GalvoVio;
using System;

namespace DecksAndDungeons.GamePlay.Items
{
    internal class ItemsManager
    {
        public ItemsOnMapManager itemsonmap;

        public ItemsManager(Player player, int TotalEnemies, System.Random SeededRnd, bool ThisWaveHasSpores)
        {
            itemsonmap = new ItemsOnMapManager();
            player.stats.GetTrueSkill(false, GameFlags.SelectedDungeon, out bool isUnlocked, false);
            // Branches are tried in order, so a boss wave ignores any active tutorial or game
            // mode.
            if (player.livestats.DoBoss == true)
            {
                // In premium rogue mode, SpecialBosses places all boss-wave items and the fixed
                // crates below are skipped.
                if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode)
                {
                    SpecialBosses.SetUpItems(SeededRnd, this);
                    return;
                }
                // The default boss layout puts energy crates at x 1 and 2 and health crates at x 9
                // and 10, all on row 2.
                TileItem_Or_Effect tileitem = ItemData.GetEnergyCrate(SeededRnd, new Vector2Int(1, 2));
                AddItem(tileitem, true);
                tileitem = ItemData.GetEnergyCrate(SeededRnd, new Vector2Int(2, 2));
                AddItem(tileitem, true);
                tileitem = ItemData.GetHealthCrate(SeededRnd, new Vector2Int(9, 2));
                AddItem(tileitem, true);
                tileitem = ItemData.GetHealthCrate(SeededRnd, new Vector2Int(10, 2));
                AddItem(tileitem, true);
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New)
            {
                // Both this tutorial and CatchAPet_New get the same item set from CatchAMonster.
                CatchAMonster.AddItems(this);
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                CatchAMonster.AddItems(this);
            }
            else if (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.DailyVault)
            {
                FeatureFlags.BlockLevelCompleteUntilAllThingsDestroyed = true;
                // Seeded by the UTC year plus the day of year, so crate positions repeat within a
                // UTC day. Each crate itself is built with Game1.Rnd.
                System.Random VRand = new System.Random(System.DateTime.UtcNow.Year + System.DateTime.UtcNow.DayOfYear);
                // Covers x 1 to 9 and y 1 to 5, skipping (5,3). Each tile gets a crate when
                // Next(0,5) returns 0 or 1, a 2-in-5 chance.
                for (int x = 1; x < 10; x++)
                {
                    for (int y = 1; y < 6; y++)
                    {
                        bool notthecenter = true;
                        if (x == 5 && y == 3)
                            notthecenter = false;
                        if (notthecenter)
                        {
                            if (VRand.Next(0, 5) <= 1)
                            {
                                int VTotalHealth = 100;
                                int RepLevel = player.stats.GetReputationLevel(false, DungeonTiles.DungeonName._01_TheImpossibleTower);
                                // Base health rises with the furthest unlocked dungeon, each later
                                // check overwriting the earlier one, plus that dungeon's
                                // reputation bonus. For example, UnderGarden unlocked at
                                // reputation 16 gives 250 + 50 = 300.
                                VTotalHealth += DORR(RepLevel);
                                if (player.stats.GetIsThisUnlocked(0, DungeonTiles.DungeonName._02_TheUnderGarden, player))
                                {
                                    VTotalHealth = 250;
                                    RepLevel = player.stats.GetReputationLevel(false, DungeonTiles.DungeonName._02_TheUnderGarden);
                                    VTotalHealth += DORR(RepLevel);
                                }
                                if (player.stats.GetIsThisUnlocked(0, DungeonTiles.DungeonName._03_TheFrozenCollapse, player))
                                {
                                    VTotalHealth = 400;
                                    RepLevel = player.stats.GetReputationLevel(false, DungeonTiles.DungeonName._03_TheFrozenCollapse);
                                    VTotalHealth += DORR(RepLevel);
                                }
                                if (player.stats.GetIsThisUnlocked(0, DungeonTiles.DungeonName._04_AridTower, player))
                                {
                                    VTotalHealth = 550;
                                    RepLevel = player.stats.GetReputationLevel(false, DungeonTiles.DungeonName._04_AridTower);
                                    VTotalHealth += DORR(RepLevel);
                                }
                                TileItem_Or_Effect tileitem = ItemData.GetMollahCrate(Game1.Rnd,
                                  VTotalHealth,
                                  new Vector2Int(x, y));
                                AddItem(tileitem, true);
                            }
                        }
                    }
                }

                // Returns so none of the default crates below are added.
                return;
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.PetMonsterTutorial)
            {
                // Unlike the other tutorial helpers, PlaceItems is not passed this manager.
                PetMonsterIntro.PlaceItems();
            }
            else
            {
                // Rogue extras apply only to normal games outside tracker runs; an exit room still
                // falls through to the default crates below.
                if (DebugFlags.IsPremiumPCVersion && DebugFlags.HasRogueMode && 
                    (PlayerDir.PlayerLiveStats.GameMode == PlayerDir.GameType.Normal
                    && !PlayerDir.PlayerLiveStats.IsDoingTracker))
                {
                    int OnMob = 0;
                    if (MapScreen.MapSeedData.GetIsExit())
                    {
                        TileItem_Or_Effect tileitem = ItemData.GetRogueExit(SeededRnd);
                        if (tileitem != null)
                        {
                            AddItem(tileitem, true);
                            // The exit covers a 2×2 block: three more RogueExit entries at offsets
                            // (-1,0), (-1,-1) and (0,-1) get null renderer and rogueexit, so only
                            // the original entry carries those components.
                            TileItem_Or_Effect addition = new TileItem_Or_Effect(tileitem.ParentLocation + new Vector2Int(-1, 0),
                                ItemType.RogueExit);
                            addition.itemrenderer = null;
                            addition.rogueexit = null;
                            AddItem(addition, true);
                            addition = new TileItem_Or_Effect(tileitem.ParentLocation + new Vector2Int(-1, -1),
                                ItemType.RogueExit);
                            addition.itemrenderer = null;
                            addition.rogueexit = null;
                            AddItem(addition, true);
                            addition = new TileItem_Or_Effect(tileitem.ParentLocation + new Vector2Int(0, -1),
                                ItemType.RogueExit);
                            addition.itemrenderer = null;
                            addition.rogueexit = null;
                            AddItem(addition, true);
                        }
                    }
                    else if (MapScreen.MapSeedData.GetIsCustomRoom() ||
                        MapScreen.MapSeedData.CheckMobRoom(ref OnMob))
                    {
                        // Custom rooms and mob rooms take their items from the custom map loader
                        // and skip the default crates.
                        Dungeditor.CustomeMapLoaded.CustomMapLoader.SetUpItemsOnSpecialMap(this);
                        return;
                    }
                }
                // Each Get call may return null, and a null result is simply not added.
                TileItem_Or_Effect tileitem1 = ItemData.GetEnergyCrate(SeededRnd, null);
                if (tileitem1 != null)
                {
                    AddItem(tileitem1, true);
                }
                // Spore immunity is offered in the UnderGarden or in any wave flagged with spores.
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden ||
                    ThisWaveHasSpores)
                {
                    tileitem1 = ItemData.GetSporeImmunity(SeededRnd);
                    if (tileitem1 != null)
                    {
                        AddItem(tileitem1, true);
                    }
                }
                tileitem1 = ItemData.GetHealthCrate(SeededRnd, null);
                if (tileitem1 != null)
                {
                    AddItem(tileitem1, true);
                }
                int tileswidthandheight = TileMath.WidthAndHeight.X + TileMath.WidthAndHeight.Y;
                // Larger maps get a second energy crate: an 8×7 map sums to 15 and qualifies,
                // while 7×7 does not.
                if (tileswidthandheight > 14)
                {
                    tileitem1 = ItemData.GetEnergyCrate(SeededRnd, null);
                    if (tileitem1 != null)
                    {
                        AddItem(tileitem1, true);
                    }
                }
            }
        }

        public bool GetIsEnergyWell(Vector2Int MonsterLocation)
        {
            return itemsonmap.GetIsEnergyWell(MonsterLocation);
        }
        public int GetSpikeDamage(Vector2Int MonsterLocation)
        {
            return itemsonmap.GetSpikeDamage(MonsterLocation);
        }
        /// <summary>
        /// Maps a reputation level to a crate health bonus in steps of 25. Up to 9 gives 0, 10 to
        /// 14 gives 25, 15 to 19 gives 50, 20 to 24 gives 75, and 25 or more gives 100.
        /// </summary>
        int DORR(int RR)
        {
            int Add = 0;
            if (RR > 9)
            {
                Add = 25;
            }
            if (RR > 14)
            {
                Add = 50;
            }
            if (RR > 19)
            {
                Add = 75;
            }
            if (RR > 24)
            {
                Add = 100;
            }
            return Add;
        }

        public void RemoveAbove_ForLift(Vector2Int Locat)
        {
            itemsonmap.RemoveAbove_ForLift(Locat);
        }

        /// <summary>
        /// Items always join the update and draw list; only flagged ones are also registered in
        /// CurrentMapStatus, which the manager's removal paths also clear.
        /// </summary>
        public void AddItem(TileItem_Or_Effect item, bool AlsoAddToCurrentMapStatus = false)
        {
            itemsonmap.AddItem(item);
            if (AlsoAddToCurrentMapStatus)
                CurrentMapStatus.AddItem(item);
        }

        /// <summary>
        /// Turn hooks pass straight through: enemy turns call StartTurn(true), hero turns call
        /// StartTurn(false), and the pre-move hook calls PreHeroStartTurn.
        /// </summary>
        public void SartEnemyTurn()
        {
            itemsonmap.StartTurn(true);
        }

        public void StartHeroTurnPreHroMove()
        {
            itemsonmap.PreHeroStartTurn();
        }
        
        public void StartHeroTurn()
        {
            itemsonmap.StartTurn(false);
        }

        public void UpdateItemsManager(float DeltaTime)
        {
            itemsonmap.UpdateItemsOnMapManager(DeltaTime);
        }

        public void DrawItemsManager()
        {
            itemsonmap.DrawItemsOnMapManager();
        }
    }
}
