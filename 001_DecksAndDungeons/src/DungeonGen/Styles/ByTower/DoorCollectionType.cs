/*
 * Enumerates door collection kinds as integers assigned from zero in declaration order, with Count
 * closing the list.
 */
namespace DecksAndDungeons.DungeonGen.Styles.ByTower
{
    enum DoorCollectionType
    {
        StoneBlahBlahBlah,
        /// <summary>
        /// Empty is 1, so zero or a default-initialized field means StoneBlahBlahBlah rather than
        /// Empty.
        /// </summary>
        Empty,
        DarkStone,
        WoodenStone,
        MainHall,
        RockyHall,
        Basement,
        GreenFrame,
        WoodGarden,
        GreyRock,
        PurpleDoor,
        Hedge,
        SandCourtyard,
        MeshLava,
        YellowTempleSand,
        RedTemple,
        LavaRock,
        SnowBrick,
        IcyPalace,
        SnowRailing,
        RuinSewer,
        CaveBlue,
        GrassCourtyard,
        ShiningWoods,
        WoodGates,
        MossTemple,
        YellowTemple,
        BrownPillarRoom,
        RedBrickRoom,
        PurpleBrickRoom,
        BlueBrickRoom,
        YellowGrassyRoom,
        LilacBrickRoom,
        StatueRoom,
        DarkDirtRoom,
        EyeballRoom,
        /// <summary>
        /// Count is 36, the number of members above.
        /// </summary>
        Count
    }
}
