/*
 * Names the stages of an attack animation, from sliding to the hit point and back, to preparing a
 * throw and waiting for a projectile to hit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.GamePlay.Particles;
using Microsoft.Xna.Framework.Graphics;
namespace DecksAndDungeons.GamePlay.Hero.AtackAnim
{
        /// <summary>
        /// None is 0 and the default; Count is 7.
        /// </summary>
        internal enum AttackAnimState {None,SlidingToHitLoc,WaitingForEffect,ReturningToStart,WaitingToSpawnParticles,PeparingToThrow,WaitingToHitTargetWithProjectile,Count}
}
