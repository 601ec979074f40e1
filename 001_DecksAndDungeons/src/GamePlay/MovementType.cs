/*
 * Movement behaviours; MoveAnywhere is 0 and the default, and Count is 5.
 */
using Microsoft.Xna.Framework;
using DecksAndDungeons.PathFinding;
namespace DecksAndDungeons.GamePlay
{
        internal enum MovementType { MoveAnywhere, MoveToPickUpIfPossible, MoveToAvoidPickUp, FindPlayerAndAttack, TryToMoveTowardsPlayer, Count }
}
