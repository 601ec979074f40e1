/*
 * Declares the projectile kinds and the two path shapes a projectile can follow.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Tutorials.Special;
using Microsoft.Xna.Framework.Audio;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.GamePlay.Projectiles
{
        /// <summary>
        /// None is 0 and the default; Count is 25, so MonsterSlide, declared after it, is 26.
        /// </summary>
        internal enum ProjectileType {None,PosionBlob,FlamingTorch,Bomb,Spear,Arrow,NormalTorch,RareTorch,EpicTorch,LegendaryTorch,
            NormalBow,RareBow,EpicBow,LegendaryBow,CommonBomb,NormalBomb,RareBomb,EpicBomb,LegendaryBomb,
            CommonTrap,NormalTrap,RareTrap,EpicTrap,LegendaryTrap,BlunderBus,Count,MonsterSlide}
        /// <summary>
        /// Linear is 0 and the default; Count is 2.
        /// </summary>
        internal enum PathType { Linear, ArkScale,Count}
}
