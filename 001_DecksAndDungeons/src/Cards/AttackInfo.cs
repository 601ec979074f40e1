/*
 * Holds one attack's settings: the animation, the projectile type and a rotation flag, set from
 * constructor arguments or copied from another instance.
 */
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Projectiles;

namespace DecksAndDungeons.Cards
{
    class AttackInfo
    {
        public bool WillRotate = true;
        public AttackAnimationType animationtype;
        public ProjectileType projectiltype;
        /// <summary>
        /// Leaving out the optional arguments gives no projectile and rotation on; either
        /// constructor overwrites the field initializer for WillRotate.
        /// </summary>
        public AttackInfo(AttackAnimationType animation,ProjectileType _projectiltype = ProjectileType.None,bool _WillRotate = true)
        {
            WillRotate = _WillRotate;
            animationtype = animation;
            projectiltype = _projectiltype;
        }
        /// <summary>
        /// Copies all three fields, so reassigning a field on the new object leaves the source's
        /// fields unchanged.
        /// </summary>
        public AttackInfo(AttackInfo DeepCopyThis)
        {
            WillRotate = DeepCopyThis.WillRotate;
            animationtype = DeepCopyThis.animationtype;
            projectiltype = DeepCopyThis.projectiltype;

        }

    }

}
