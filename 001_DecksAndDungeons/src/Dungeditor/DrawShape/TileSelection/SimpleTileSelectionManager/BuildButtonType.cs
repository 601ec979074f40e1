/*
 * Names build-button choices as integer constants: Save is pinned at zero, each later member one
 * higher, so CinderPit is 15.
 */
namespace DecksAndDungeons.Dungeditor.DrawShape.TileSelection.SimpleTileSelectionManager
{
    enum BuildButtonType
    {
        Save = 0,
        FloorMain,
        FloorSub,
        DungeonOne_InnerCornerWall,
        DungeonOne_CornerWall,
        DungeonOne_Wall,
        Spikes,
        Energy,
        Health,
        EnergyWell,
        CoinChest,
        FloorMine,
        Teleporter,
        FireGas,
        PermaFire,
        CinderPit
    }
}
