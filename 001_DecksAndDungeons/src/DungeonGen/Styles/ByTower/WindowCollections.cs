/*
 * Builds a static table of wall decoration pieces for dungeon generation, with one
 * WindowCollection for each WindowCollectionType value. CreateWindowCollections first fills every
 * slot with an empty collection. It then makes a run of calls to Just and WithFloor, and each call
 * appends pieces to the slot named by its first argument. Just wraps each single piece in its own
 * RotationalTileSet in JustWindows. WithFloor joins a horizontal, an upward and a downward piece
 * into one RotationalTileSet in WindowsWithFloorTile. Both helpers write straight into the shared
 * array, so they work only after it has been created.
 */
using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// The window sets, indexed by WindowCollectionType. Empty has no pieces.
    /// </summary>
    class WindowCollections
    {
        /// <summary>
        /// Indexed by the integer value of WindowCollectionType and shared by every caller; it
        /// stays null until CreateWindowCollections runs.
        /// </summary>
        internal static WindowCollection[] windowcollections;

        /// <summary>
        /// A second call replaces the whole array with fresh collections, so pieces are never
        /// doubled. A type with no call below keeps both lists empty, as Empty does.
        /// </summary>
        internal static void CreateWindowCollections()
        {
            // Sized by WindowCollectionType.Count, so each type value below Count gets exactly one
            // slot.
            windowcollections = new WindowCollection[(int)WindowCollectionType.Count];
            for (int i = 0; i < windowcollections.Length; i++)
            {
                // Each slot needs its own object before the calls below, because Just and
                // WithFloor add to windowcollections[type] without checking for null.
                windowcollections[i] = new WindowCollection();
            }

            Just(WindowCollectionType.StoneDeco, TileType.DungeonOne_Statue, TileType.DungeonOne_FlagBanner, TileType.DungeonOne_HangingPlant, TileType.DungeonOne_BrokenMap);
            // Calls for one type add up. DayTimeWindows gets this one piece in JustWindows and,
            // from the next call, one three-piece set in WindowsWithFloorTile.
            Just(WindowCollectionType.DayTimeWindows, TileType.DungeonOne_Window);
            WithFloor(WindowCollectionType.DayTimeWindows, TileType.DungeonOne_WindowGrassHorizontal, TileType.DungeonOne_WindowGrassVerticalUp, TileType.DungeonOne_WindowGrassVerticalDown);
            // Torches has no Just call. Its JustWindows stays empty and its WindowsWithFloorTile
            // ends with four sets: the mud and tile variants of both torch styles.
            WithFloor(WindowCollectionType.Torches, TileType.DungeonOne_TorchMudHorizontal, TileType.DungeonOne_TorchMudVerticalUp, TileType.DungeonOne_TorchMudVerticalDown);
            WithFloor(WindowCollectionType.Torches, TileType.DungeonOne_TorchTileHorizontal, TileType.DungeonOne_TorchTileVerticalUp, TileType.DungeonOne_TorchTileVerticalDown);
            WithFloor(WindowCollectionType.Torches, TileType.DungeonOne_Torch2MudHorizontal, TileType.DungeonOne_Torch2MudVerticalUp, TileType.DungeonOne_Torch2MudVerticalDown);
            WithFloor(WindowCollectionType.Torches, TileType.DungeonOne_Torch2TileHorizontal, TileType.DungeonOne_Torch2TileVerticalUp, TileType.DungeonOne_Torch2TileVerticalDown);
            Just(WindowCollectionType.StoneMainHall, TileType.DungeonOne_DarkSnakeStatue, TileType.DungeonOne_DarkPillar, TileType.DungeonOne_DarkWindow, TileType.DungeonOne_BluePillar, TileType.DungeonOne_WallBigFlag);
            Just(WindowCollectionType.Basement, TileType.DungeonOne_BasementWindow, TileType.DungeonOne_JailCells);
            Just(WindowCollectionType.ThroneRoomGold, TileType.DungeonOne_ThroneRoomRedFlag);
            // The same three throne window pieces also go to ThroneRoomBrick below. Each WithFloor
            // call builds its own RotationalTileSet, so the two collections hold separate objects.
            WithFloor(WindowCollectionType.ThroneRoomGold, TileType.DungeonOne_ThroneWindowHorizontal, TileType.DungeonOne_ThroneWindowVerticalUp, TileType.DungeonOne_ThroneWindowVerticalDown);
            // DungeonOne_FlagBanner is also listed under StoneDeco; this call adds a separate
            // RotationalTileSet for it.
            Just(WindowCollectionType.ThroneRoomBrick, TileType.DungeonOne_FlagBanner);
            WithFloor(WindowCollectionType.ThroneRoomBrick, TileType.DungeonOne_ThroneWindowHorizontal, TileType.DungeonOne_ThroneWindowVerticalUp, TileType.DungeonOne_ThroneWindowVerticalDown);
            Just(WindowCollectionType.WoodGarden, TileType.DungeonOne_WoodGardenStatue);
            Just(WindowCollectionType.PurpleGargoyle, TileType.DungeonOne_Gargoyle, TileType.DungeonOne_PurplePillar);
            Just(WindowCollectionType.BoneShelf, TileType.DungeonOne_BoneShelf);
            Just(WindowCollectionType.YellowGrassAndRedRocks, TileType.DungeonOne_FloatingRedRocks);

            Just(WindowCollectionType.SandCourtyard, TileType.DungeonTwo_SandPillar);
            Just(WindowCollectionType.SandSphinx, TileType.DungeonTwo_SphinxStatue, TileType.DungeonTwo_DoubleDoorSnake);
            Just(WindowCollectionType.DarkSand, TileType.DungeonTwo_DarkSandPillar, TileType.DungeonTwo_DarkSandTorch);
            Just(WindowCollectionType.SandEdge, TileType.DungeonTwo_SandEdgeStatue);
            Just(WindowCollectionType.DarkSandEdgeTorches, TileType.DungeonTwo_DarkSandNoWallTorch);
            Just(WindowCollectionType.YellowTempleTorches, TileType.DungeonTwo_YellowTempleTorch);
            Just(WindowCollectionType.RedTempleTorches, TileType.DungeonTwo_RedTempleTorch);

            Just(WindowCollectionType.IcyPalace, TileType.DungeonThree_IcePillar, TileType.DungeonThree_CrystalDeco);
            Just(WindowCollectionType.SnowRailing, TileType.DungeonThree_IcePillarPurple);
            Just(WindowCollectionType.WaterStone, TileType.DungeonThree_WaterStatue, TileType.DungeonThree_WaterPipe, TileType.DungeonThree_WaterDrain);
            Just(WindowCollectionType.RuinPipeWall, TileType.DungeonThree_RuinPipe);
            Just(WindowCollectionType.CaveGlowWall, TileType.DungeonThree_CaveGlow);

            WithFloor(WindowCollectionType.TempleWindow, TileType.DungeonFour_WindowTileHorizontal, TileType.DungeonFour_WindowTileVerticalUp, TileType.DungeonFour_WindowTileVerticalDown);
            WithFloor(WindowCollectionType.TempleWindow, TileType.DungeonFour_WindowGrassTileHorizontal, TileType.DungeonFour_WindowGrassTileVerticalUp, TileType.DungeonFour_WindowGrassTileVerticalDown);
            Just(WindowCollectionType.BrownTemple, TileType.DungeonFour_TempleStatue, TileType.DungeonFour_TempleGrassDeco);
            Just(WindowCollectionType.TreeTrunks, TileType.DungeonFour_TreeTrunks);
            Just(WindowCollectionType.MossTemple, TileType.DungeonFour_StatueMoss, TileType.DungeonFour_GrassDeco);
            Just(WindowCollectionType.YellowTemple, TileType.DungeonFour_Statue, TileType.DungeonFour_YellowTempleGrassDeco);

            Just(WindowCollectionType.SnakeStatue, TileType.DungeonFive_SnakeStatue);
            Just(WindowCollectionType.RabbitStatue, TileType.DungeonFive_RabbitStatue);
            WithFloor(WindowCollectionType.WallRoots, TileType.DungeonFive_WallRootsHorizontal, TileType.DungeonFive_WallRootsVerticalUp, TileType.DungeonFive_WallRootsVerticalDown);
            Just(WindowCollectionType.Lanturns, TileType.DungeonFive_Lanturn, TileType.DungeonFive_GrassPillar);
            Just(WindowCollectionType.HorseStatue, TileType.DungeonFive_HorseStatue);
            WithFloor(WindowCollectionType.LilacTorch, TileType.DungeonFive_LilacTorchHorizontal, TileType.DungeonFive_LilacTorchVerticalUp, TileType.DungeonFive_LilacTorchVerticalDown);
            Just(WindowCollectionType.Eyeballs, TileType.DungeonFive_FleshEyeball);
            Just(WindowCollectionType.DarkThroneRoom, TileType.Boss_DarkThroneRoomFlag);
        }

        /// <summary>
        /// Each piece becomes a one-piece RotationalTileSet, appended in argument order; if no
        /// pieces are passed, nothing is added.
        /// </summary>
        static void Just(WindowCollectionType windowtype, params TileType[] pieces)
        {
            foreach (TileType piece in pieces)
            {
                windowcollections[(int)windowtype].JustWindows.Add(new RotationalTileSet(piece));
            }
        }

        /// <summary>
        /// Unlike Just, the three pieces go into a single RotationalTileSet in the order
        /// horizontal, vertical up, vertical down, so one call adds exactly one entry.
        /// </summary>
        static void WithFloor(WindowCollectionType windowtype, TileType Horizontal, TileType VerticalUp, TileType VerticalDown)
        {
            windowcollections[(int)windowtype].WindowsWithFloorTile.Add(new RotationalTileSet(Horizontal, VerticalUp, VerticalDown));
        }
    }
}
