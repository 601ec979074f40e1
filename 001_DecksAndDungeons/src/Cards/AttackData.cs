/*
 * Maps a card to the attack it performs: an animation style, an optional projectile and a rotation
 * flag. The exact card type is checked first, so tiered trap, torch, bow, bomb and blunderbus
 * cards get their own projectile. Any other type falls through to a coarser lookup by card class,
 * and a class with no case there gets a rotating slide-to-strike with no projectile. Each call
 * returns a new AttackInfo.
 */
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.Projectiles;

namespace DecksAndDungeons.Cards
{
    class AttackData
    {
        /// <summary>
        /// Reads cardtype before cardclass, so a card whose type is listed never reaches the class
        /// lookup; for example a CommonBow card gets the Arrow projectile from the type switch, and
        /// the Bow class case would have given the same result.
        /// </summary>
        static internal AttackInfo GetAttackData(CardInfo cardinfo)
        {


            switch (cardinfo.cardtype)
            {
                case CardType.CommonTrap:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.CommonTrap);
                case CardType.NormalTrap:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.NormalTrap);
                case CardType.RareTrap:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.RareTrap);
                case CardType.EpicTrap:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.EpicTrap);
                case CardType.LegendaryTrap:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.LegendaryTrap);

                // The common tier of torches and bows reuses the class-level projectiles
                // FlamingTorch and Arrow, while the higher tiers each use their own tier-named
                // projectile type.
                case CardType.CommonTorch:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.FlamingTorch);
                case CardType.NormalTorch:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.NormalTorch);
                case CardType.RareTorch:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.RareTorch);
                case CardType.EpicTorch:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.EpicTorch);
                case CardType.LegendaryTorch:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.LegendaryTorch);

                case CardType.CommonBow:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.Arrow);
                case CardType.NormalBow:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.NormalBow);
                case CardType.RareBow:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.RareBow);
                case CardType.EpicBow:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.EpicBow);
                case CardType.LegendaryBow:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.LegendaryBow);

                case CardType.CommonBomb:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.CommonBomb);
                case CardType.NormalBomb:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.NormalBomb);
                case CardType.RareBomb:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.RareBomb);
                case CardType.EpicBomb:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.EpicBomb);
                case CardType.LegendaryBomb:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.LegendaryBomb);

                // All five blunderbus tiers share one BlunderBus projectile, so the tier makes no
                // difference to the returned attack here.
                case CardType.CommonBlunderbus:
                case CardType.NormalBlunderbus:
                case CardType.RareBlunderbus:
                case CardType.EpicBlunderbus:
                case CardType.LegendaryBlunderbus:
                    return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.BlunderBus);


                default:
                    // Reached for every card type not listed above; this nested switch picks the
                    // attack by the broader card class instead.
                    switch (cardinfo.cardclass)
                    {

                        // These four classes act on the user and pass no projectile, so the
                        // constructor defaults of no projectile and rotation on apply.
                        case CardClass.CurePoison:
                        case CardClass.HealthUp:
                        case CardClass.Energy:
                        case CardClass.XP:
                            return new AttackInfo(AttackAnimationType.SelfEffect);
                        case CardClass.Bow:
                            return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.Arrow);
                        // LongSword and Axe slide to strike with rotation turned off, whereas
                        // Spear keeps the default rotation and carries a Spear projectile.
                        case CardClass.LongSword:
                            return new AttackInfo(AttackAnimationType.SlideToStrike,ProjectileType.None,false);
                        case CardClass.Spear:
                            return new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.Spear);
                        case CardClass.Bomb:
                            return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.Bomb);
                        case CardClass.Torch:
                            return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.FlamingTorch);
                        case CardClass.Axe:
                            return new AttackInfo(AttackAnimationType.SlideToStrike, ProjectileType.None,false);
                        // Gun uses the throw animation but with no projectile and rotation off.
                        case CardClass.Gun:
                            return new AttackInfo(AttackAnimationType.ThrowProjectile, ProjectileType.None, false);
                        // Any class without a case here, such as Sword, becomes a rotating
                        // slide-to-strike with no projectile.
                        default:
                            return new AttackInfo(AttackAnimationType.SlideToStrike);
                    }
            }


        }
    }
}
