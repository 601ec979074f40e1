/*
 * Declares the DungeonInfo class, which has no fields or methods.
 */
namespace DecksAndDungeons.Dungeon_Data
{
    class DungeonInfo
    {
    }
}
