/*
 * Declares the level collision kinds and the teleport phases.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Overworld.RealTimeController
{
    internal enum LevelCollisionType { Overworld,House,AuctionHouse,BarretsHouse,TowerGate}
    /// <summary>
    /// None is 0, so an unset teleport status reads as None.
    /// </summary>
    internal enum TeleportStatus { None,TeleportIn,TeleportOut}

}
