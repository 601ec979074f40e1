/*
 * Lists every particle and effect kind, 98 of them at values 0 to 97, with Count last at 98.
 * Values come from declaration order, so inserting a member renumbers every later one. Any value
 * kept as a plain number elsewhere would then name a different effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Audio;

namespace DecksAndDungeons.GamePlay.Particles
{
        internal enum ParticleType 
        {
            /// <summary>
            /// BitsOfWood is 0, so an unset ParticleType reads as BitsOfWood.
            /// </summary>
            BitsOfWood,
            BitsOfClayPot,
            HealthPlus,
            PoisonCure,
            Poisoined,
            FireBits,
            Capture,
            BlockedAttack,
            Absorb,
            TookDamage,
            Weaken,
            HealthValue,
            EnergyValue,
            Energy,
            XPParticle,
            XP,
            Explosion_Main,
            ExplosonDelayed,
            NewWound,
            WoundHealed,
            Wounded,
            GunShot,
            Coins,
            CoinV,
            /// <summary>
            /// Attack and impact effects begin here, at 24.
            /// </summary>
            AttackEffect,
            ScratchAttackEffect,
            BasicImpactEffect,
            PurpleDarkImpactEffect,
            GreenExplosionImpactEffect,
            LightImpactEffect,
            HeartImpactEffect,
            BlueBitImmpactEffect,
            SidewaysBiteImpactEffect,
            PurpleFromGroundImpactEffect,
            MummyBindEffect,
            BlueWaterImpactEffect,
            BlueSpikeImpactEffect,
            GreenBigBiteEffect,
            RootsFromGroundEffect,
            GreenCircleImpactEffect,
            BigBasicImpactEffect,
            WaterSplashFromGroundEffect,
            WaterSplashImpactEffect,
            EpicSparklyWaterImpactEffect,
            AxeSlashImpactEffect,
            PurpleLongSwordSlashEffect,
            YellowLongSwordSlashEffect,
            /// <summary>
            /// From here effects come in colour groups. Within a group the tiers keep a fixed
            /// order, so HammerPushEffect at 47 is followed by Green at 48 and so on up to Gold at
            /// 51.
            /// </summary>
            HammerPushEffect,
            GreenHammerPushEffect,
            BlueHammerPushEffect,
            PurpleHammerPushEffect,
            GoldHammerPushEffect,
            BasicSlashImpactEffect,
            GreenBasicSlashImpactEffect,
            BlueBasicSlashImpactEffect,
            PurpleBasicSlashImpactEffect,
            GoldBasicSlashImpactEffect,
            BasicArrowImpactEffect,
            GreenArrowImpactEffect,
            BlueArrowImpactEffect,
            PurpleArrowImpactEffect,
            GoldArrowImpactEffect,
            /// <summary>
            /// The spear, sword and axe groups have no base member and start at Green. Gold is
            /// therefore three past Green here, 62 to 65, against four in the hammer group.
            /// </summary>
            GreenSpearImpactEffect,
            BlueSpearImpactEffect,
            PurpleSpearImpactEffect,
            GoldSpearImpactEffect,
            GreenSwordAttackEffect,
            BlueSwordAttackEffect,
            PurpleSwordAttackEffect,
            GoldSwordAttackEffect,
            GreenAxeSlashImpactEffect,
            BlueAxeSlashImpactEffect,
            PurpleAxeSlashImpactEffect,
            GoldAxeSlashImpactEffect,

            /// <summary>
            /// The dagger group leads with Common, at 74, instead of Basic.
            /// </summary>
            CommonDaggerSlashEffect,
            GreenDaggerSlashEffect,
            BlueDaggerSlashEffect,
            PurpleDaggerSlashEffect,
            GoldDaggerSlashEffect,

            SeedExplosionEffect,
            GhostlyEffect,
            SmallFireExplodeEffect,
            FireFromGround,
            RedExplosionImpactEffect,
            MouldSpore,

            /// <summary>
            /// The swirly and shield groups lead with White, at 85 and 90.
            /// </summary>
            WhiteSwirlyImpactEffect,
            GreenSwirlyImpactEffect,
            BlueSwirlyImpactEffect,
            PurpleSwirlyImpactEffect,
            GoldSwirlyImpactEffect,

            WhiteShieldEffect,
            GreenShieldEffect,
            BlueShieldEffect,
            PurpleShieldEffect,
            GoldShieldEffect,

            ShinyBlingBling,
            Immune,
            BigHealthPlus,
            Count
        
        
        }
}
