/*
 * Builds a static table that gives each DoorCollectionType its DoorCollection, made of one-tile
 * doors, two-tile doors and stairs. doorcollections stays null until CreateDoors runs, so
 * CreateDoors must be called before anything reads the table. Any type that gets no line below
 * reads back as null, because array slots start as null. Several sets share door or stairs kinds,
 * so one TileType can belong to more than one set.
 */
using DecksAndDungeons.DungeonTiles;

namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    /// <summary>
    /// The door sets, indexed by DoorCollectionType.
    /// </summary>
    class DoorCollections
    {
        /// <summary>
        /// The length is DoorCollectionType.Count, so indexing with Count itself is out of range.
        /// </summary>
        internal static DoorCollection[] doorcollections;

        internal static void CreateDoors()
        {
            // One empty array serves every missing list. DoorCollection copies each array into a
            // List of its own, so the sets share no list.
            TileType[] none = new TileType[0];
            // A second call replaces the whole table and builds every set again from scratch.
            doorcollections = new DoorCollection[(int)DoorCollectionType.Count];

            // This set has three two-tile kinds. DoubleDoorStoneWithStairs is in the door list,
            // not in the stairs list, which holds only DoubleStairs.
            doorcollections[(int)DoorCollectionType.StoneBlahBlahBlah] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorStone },
                new[] { TileType.DungeonOne_DoubleDoorStone, TileType.DungeonOne_DoubleDoorStoneWithStairs, TileType.DungeonOne_DoubleDoorRect },
                new[] { TileType.DungeonOne_DoubleStairs });
            // All three lists are empty rather than null, so a count of this set's doors gives
            // zero instead of throwing.
            doorcollections[(int)DoorCollectionType.Empty] = new DoorCollection(none, none, none);
            doorcollections[(int)DoorCollectionType.DarkStone] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorStoneDark },
                new[] { TileType.DungeonOne_DoubleDoorStoneDark },
                new[] { TileType.DungeonOne_DoubleStairsDark });
            // WoodenStone has doors of both widths but no stairs, so nothing goes inside its
            // two-tile doors.
            doorcollections[(int)DoorCollectionType.WoodenStone] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorWooden },
                new[] { TileType.DungeonOne_DoubleDoorWooden },
                none);
            // MainHall has no one-tile doors. It reuses the DungeonOne_DoubleStairs from
            // StoneBlahBlahBlah.
            doorcollections[(int)DoorCollectionType.MainHall] = new DoorCollection(
                none,
                new[] { TileType.DungeonOne_DoubleDoorCarpet },
                new[] { TileType.DungeonOne_DoubleStairs });
            doorcollections[(int)DoorCollectionType.RockyHall] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorRocky },
                new[] { TileType.DungeonOne_DoubleDoorRocky },
                none);
            // Basement has only single doors, so its two-tile door and stairs lists are empty.
            doorcollections[(int)DoorCollectionType.Basement] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorBasement }, none, none);
            doorcollections[(int)DoorCollectionType.GreenFrame] = new DoorCollection(
                none, new[] { TileType.DungeonOne_DoubleDoorGreenFrame }, none);
            doorcollections[(int)DoorCollectionType.WoodGarden] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorWoodGarden }, none, none);
            doorcollections[(int)DoorCollectionType.GreyRock] = new DoorCollection(
                none, new[] { TileType.DungeonOne_DoubleDoorGreyRock }, none);
            doorcollections[(int)DoorCollectionType.PurpleDoor] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorGargoyle }, none, none);
            doorcollections[(int)DoorCollectionType.Hedge] = new DoorCollection(
                new[] { TileType.DungeonOne_SingleDoorHedge },
                new[] { TileType.DungeonOne_DoubleDoorHedge },
                none);

            // SandCourtyard through LavaRock use only DungeonTwo tiles, and none of them has
            // stairs.
            doorcollections[(int)DoorCollectionType.SandCourtyard] = new DoorCollection(
                new[] { TileType.DungeonTwo_SingleDoorWooden },
                new[] { TileType.DungeonTwo_DoubleDoorSnake },
                none);
            doorcollections[(int)DoorCollectionType.MeshLava] = new DoorCollection(
                none, new[] { TileType.DungeonTwo_DoubleDoorMetal }, none);
            doorcollections[(int)DoorCollectionType.YellowTempleSand] = new DoorCollection(
                none, new[] { TileType.DungeonTwo_DoubleDoorYellowTemple }, none);
            doorcollections[(int)DoorCollectionType.RedTemple] = new DoorCollection(
                none, new[] { TileType.DungeonTwo_DoubleDoorRedTemple }, none);
            doorcollections[(int)DoorCollectionType.LavaRock] = new DoorCollection(
                none, new[] { TileType.DungeonTwo_DoubleDoorLavaRock }, none);

            // Among the DungeonThree sets, only SnowBrick and SnowRailing have stairs, and each
            // has a stairs kind of its own.
            doorcollections[(int)DoorCollectionType.SnowBrick] = new DoorCollection(
                none,
                new[] { TileType.DungeonThree_DoubleDoorSnow },
                new[] { TileType.DungeonThree_DoubleStairsSnow });
            doorcollections[(int)DoorCollectionType.IcyPalace] = new DoorCollection(
                none, new[] { TileType.DungeonThree_DoubleDoorIcy }, none);
            doorcollections[(int)DoorCollectionType.SnowRailing] = new DoorCollection(
                none,
                new[] { TileType.DungeonThree_DoubleDoorRound },
                new[] { TileType.DungeonThree_DoubleStairsBlue });
            doorcollections[(int)DoorCollectionType.RuinSewer] = new DoorCollection(
                new[] { TileType.DungeonThree_SingleDoorRuin }, none, none);
            doorcollections[(int)DoorCollectionType.CaveBlue] = new DoorCollection(
                none, new[] { TileType.DungeonThree_DoubleDoorCave }, none);

            // The DungeonFour sets begin here. ShiningWoods and MossTemple share
            // DungeonFour_DoubleDoorTemple.
            doorcollections[(int)DoorCollectionType.GrassCourtyard] = new DoorCollection(
                none, new[] { TileType.DungeonFour_DoubleDoorGrass }, none);
            doorcollections[(int)DoorCollectionType.ShiningWoods] = new DoorCollection(
                none, new[] { TileType.DungeonFour_DoubleDoorTemple }, none);
            // WoodGates has two two-tile kinds, a gate and a log trunk, next to one single gate.
            doorcollections[(int)DoorCollectionType.WoodGates] = new DoorCollection(
                new[] { TileType.DungeonFour_SingleDoorGate },
                new[] { TileType.DungeonFour_DoubleDoorGate, TileType.DungeonFour_DoubleDoorLogTrunk },
                none);
            // MossTemple is the only DungeonFour set with stairs.
            doorcollections[(int)DoorCollectionType.MossTemple] = new DoorCollection(
                new[] { TileType.DungeonFour_SingleDoorMoss },
                new[] { TileType.DungeonFour_DoubleDoorTemple },
                new[] { TileType.DungeonFour_DoubleStairs });
            doorcollections[(int)DoorCollectionType.YellowTemple] = new DoorCollection(
                none, new[] { TileType.DungeonFour_DoubleDoorYellowTemple }, none);

            // In the DungeonFive sets, stairs come only with PurpleBrickRoom and LilacBrickRoom,
            // each matched to its own door colour.
            doorcollections[(int)DoorCollectionType.BrownPillarRoom] = new DoorCollection(
                none, new[] { TileType.DungeonFive_DoubleDoorBrownPillar }, none);
            doorcollections[(int)DoorCollectionType.RedBrickRoom] = new DoorCollection(
                new[] { TileType.DungeonFive_SingleDoorRedBrick },
                new[] { TileType.DungeonFive_DoubleDoorLava },
                none);
            doorcollections[(int)DoorCollectionType.PurpleBrickRoom] = new DoorCollection(
                none,
                new[] { TileType.DungeonFive_DoubleDoorPurpleGoat },
                new[] { TileType.DungeonFive_DoubleStairsPurple });
            doorcollections[(int)DoorCollectionType.BlueBrickRoom] = new DoorCollection(
                new[] { TileType.DungeonFive_SingleDoorBlue },
                new[] { TileType.DungeonFive_DoubleDoorBlue },
                none);
            doorcollections[(int)DoorCollectionType.YellowGrassyRoom] = new DoorCollection(
                new[] { TileType.DungeonFive_SingleDoorGrass }, none, none);
            doorcollections[(int)DoorCollectionType.LilacBrickRoom] = new DoorCollection(
                none,
                new[] { TileType.DungeonFive_DoubleDoorLilac },
                new[] { TileType.DungeonFive_DoubleStairsLilac });
            doorcollections[(int)DoorCollectionType.StatueRoom] = new DoorCollection(
                none, new[] { TileType.DungeonFive_DoubleDoorStatue }, none);
            doorcollections[(int)DoorCollectionType.DarkDirtRoom] = new DoorCollection(
                new[] { TileType.DungeonFive_SingleDoorDirt }, none, none);
            // This is the last entry. A new DoorCollectionType needs a line in this method, or its
            // slot stays null.
            doorcollections[(int)DoorCollectionType.EyeballRoom] = new DoorCollection(
                new[] { TileType.DungeonFive_SingleDoorEye }, none, none);
        }
    }
}
