/*
 * Four dungeon-builder buttons, values 0 to 3, with Count at 4.
 */
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder
{
    internal enum DNGNBUILDBTNTYPE { PickArmy,SelectDungeons,Beat,UploadThis,Count}
}
