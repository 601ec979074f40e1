/*
 * Picks a forced map layout; its default, value 0, is Tower1_FirstFloor, not None.
 */
using DecksAndDungeons.Utils;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.GamePlay.Projectiles;
using Microsoft.Xna.Framework;
namespace DecksAndDungeons.GamePlay.MapScreen
{
        internal enum ForcedLayout { Tower1_FirstFloor,None}
}
