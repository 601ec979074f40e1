/*
 * Maps a card type to the particle effect shown where a hit lands. Card types below
 * PlayerCardsCount are looked up first by weapon class and then by rarity through Pick, which
 * indexes a five-entry list running from common to legendary. Higher types go straight to the
 * monster scratch.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.GamePlay.Particles
{
    /// <summary>
    /// Which impact effect a hit shows. A player card shows its weapon's effect in its rarity's
    /// colour (common, uncommon green, rare blue, epic purple, legendary gold); anything else is a
    /// monster's scratch.
    /// </summary>
    class ParticleData
    {
        /// <summary>
        /// Player cards are the enum values before PlayerCardsCount, and the check below relies on
        /// that ordering, so new player cards have to sit before it.
        /// </summary>
        internal static ParticleType GetEffectForThisWeapon(CardType cardtype, CharacterType attacker)
        {
            if (cardtype >= CardType.PlayerCardsCount)
            {
                return ParticleType.ScratchAttackEffect;
            }
            // Rarity is used as an index into each set: 0 picks the first (common) effect and 4
            // the gold one, so an epic sword (rarity 3) gives PurpleSwordAttackEffect.
            int rarity = (int)CardInfo.GetCardTypeToRarity(cardtype);
            switch (CardData.GetCardInfo(cardtype).cardclass)
            {
                case CardClass.Sword:
                    return Pick(rarity, ParticleType.AttackEffect, ParticleType.GreenSwordAttackEffect, ParticleType.BlueSwordAttackEffect, ParticleType.PurpleSwordAttackEffect, ParticleType.GoldSwordAttackEffect);
                case CardClass.LongSword:
                    return Pick(rarity, ParticleType.BasicSlashImpactEffect, ParticleType.GreenBasicSlashImpactEffect, ParticleType.BlueBasicSlashImpactEffect, ParticleType.PurpleBasicSlashImpactEffect, ParticleType.GoldBasicSlashImpactEffect);
                case CardClass.Axe:
                    return Pick(rarity, ParticleType.AxeSlashImpactEffect, ParticleType.GreenAxeSlashImpactEffect, ParticleType.BlueAxeSlashImpactEffect, ParticleType.PurpleAxeSlashImpactEffect, ParticleType.GoldAxeSlashImpactEffect);
                case CardClass.Dagger:
                    return Pick(rarity, ParticleType.CommonDaggerSlashEffect, ParticleType.GreenDaggerSlashEffect, ParticleType.BlueDaggerSlashEffect, ParticleType.PurpleDaggerSlashEffect, ParticleType.GoldDaggerSlashEffect);
                case CardClass.Hammer:
                    return Pick(rarity, ParticleType.HammerPushEffect, ParticleType.GreenHammerPushEffect, ParticleType.BlueHammerPushEffect, ParticleType.PurpleHammerPushEffect, ParticleType.GoldHammerPushEffect);
                case CardClass.Bow:
                    return Pick(rarity, ParticleType.BasicArrowImpactEffect, ParticleType.GreenArrowImpactEffect, ParticleType.BlueArrowImpactEffect, ParticleType.PurpleArrowImpactEffect, ParticleType.GoldArrowImpactEffect);
                case CardClass.Spear:
                    return Pick(rarity, ParticleType.BasicImpactEffect, ParticleType.GreenSpearImpactEffect, ParticleType.BlueSpearImpactEffect, ParticleType.PurpleSpearImpactEffect, ParticleType.GoldSpearImpactEffect);
                // Both shield classes share one effect set, so a shield and an absorb shield of
                // the same rarity look alike.
                case CardClass.Shield:
                case CardClass.AbsorbShield:
                    return Pick(rarity, ParticleType.WhiteShieldEffect, ParticleType.GreenShieldEffect, ParticleType.BlueShieldEffect, ParticleType.PurpleShieldEffect, ParticleType.GoldShieldEffect);
                // Torches, bombs and guns show a single effect at every rarity.
                case CardClass.Torch:
                case CardClass.Bomb:
                    return ParticleType.SmallFireExplodeEffect;
                case CardClass.Gun:
                    return ParticleType.BigBasicImpactEffect;
            }
            // Any weapon class not named in the switch falls to the swirly impact set, still
            // chosen by rarity.
            return Pick(rarity, ParticleType.WhiteSwirlyImpactEffect, ParticleType.GreenSwirlyImpactEffect, ParticleType.BlueSwirlyImpactEffect, ParticleType.PurpleSwirlyImpactEffect, ParticleType.GoldSwirlyImpactEffect);
        }

        /// <summary>
        /// Picks the effect for a rarity from a list ordered common to legendary. A rarity past the
        /// end is clamped to the last entry, so rarity 5 with five effects still gets index 4, the
        /// gold one.
        /// </summary>
        static ParticleType Pick(int rarity, params ParticleType[] ByRarity)
        {
            return ByRarity[System.Math.Min(rarity, ByRarity.Length - 1)];
        }
    }
}
