/*
 * Lists the two boss kinds; Count, with value 2, ends the list.
 */
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GamePlay.BossData
{
        internal enum BOSSTYPE { GroundFloor_BossOne, SecondFloor_BossCacodemon,Count }
}
