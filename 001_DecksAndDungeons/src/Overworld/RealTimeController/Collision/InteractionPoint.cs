/*
 * Overworld interaction points, ten in all; Count is 10, and ExitTower1BackToTown is the last at
 * 9.
 */
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.Overworld.RealTimeController.Collision
{
        internal enum InteractionPoint { ExitToTower1, ExitToTower2, ExitToTower3, ExitToTower4, ExitToTower5, EntryToHouse,ExitBuilding, EntryToAuctionHouse,EntryToBarretsHouse, ExitTower1BackToTown, Count }
}
