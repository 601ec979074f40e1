using System;
using System.Collections.Generic;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Items;
using GalvoVio;

namespace DecksAndDungeons.GamePlay.MapStatus
{
    /// <summary>
    /// One attack as it lands: the card it comes from (its own copy, so changes made here never
    /// reach the card table) and the card's level, from which damage, wound, drops and sounds are
    /// read.
    /// </summary>
    class AttackValues
    {
        public CardInfo cardInfo;
        public int CardLevel;
        /// <summary>
        /// -1 leaves damage to the card; 0 or more replaces it.
        /// </summary>
        public int OverrideDamage = -1;
        /// <summary>
        /// Share of damage taken off by a fluffy attacker, from 0 to 1.
        /// </summary>
        float Fluffyness;

        public AttackValues(CardInfo _cardInfo, int _CardLevel = 0)
        {
            cardInfo = new CardInfo(_cardInfo);
            cardInfo.EmptyOnly = _cardInfo.EmptyOnly;
            CardLevel = _CardLevel;
        }

        /// <summary>
        /// A plain hit of this much damage, the same at every level.
        /// </summary>
        public AttackValues(int Damage)
        {
            cardInfo = new CardInfo();
            cardInfo.Damage = Damage;
            cardInfo.DamageMax = Damage;
        }

        public AttackValues(AttackValues copythis)
        {
            cardInfo = new CardInfo(copythis.cardInfo);
            cardInfo.EmptyOnly = copythis.cardInfo.EmptyOnly;
            CardLevel = copythis.CardLevel;
            OverrideDamage = copythis.OverrideDamage;
            Fluffyness = copythis.Fluffyness;
        }

        /// <summary>
        /// The card's damage at its level, rounded; a fluffy attacker loses its share, rounded up,
        /// as the pet skills take theirs.
        /// </summary>
        public int GetDamage()
        {
            if (OverrideDamage >= 0)
            {
                return OverrideDamage;
            }
            int Damage = (int)Math.Round(cardInfo.GetDamage(CardLevel));
            if (Fluffyness > 0)
            {
                Damage -= (int)Math.Ceiling(Damage * Fluffyness);
            }
            return Damage;
        }

        public DamageType GetDamageType()
        {
            return cardInfo.damageType;
        }

        public int GetWound()
        {
            return cardInfo.GetWound(CardLevel);
        }

        public int GetHealthDrop()
        {
            return cardInfo.cardclass == CardClass.HealthUp ? GetDamage() : 0;
        }

        public int GetEnergyDrop()
        {
            return cardInfo.cardclass == CardClass.Energy ? GetDamage() : 0;
        }

        public int GetXPDrop()
        {
            return cardInfo.cardclass == CardClass.XP ? GetDamage() : 0;
        }

        public void SetUpFluffy(float _Fluffyness)
        {
            Fluffyness = _Fluffyness;
        }

        public void AddLaceration(int Laceration)
        {
            cardInfo.LacerationValue = Laceration;
        }

        /// <summary>
        /// Makes the attack leave fire where it lands, once however often it is asked. Elemental
        /// fire is the scaled fire a fire pet leaves.
        /// </summary>
        public void AddFireElement(bool IsElementalFire)
        {
            SpecialEffectType effecttype = IsElementalFire ? SpecialEffectType.ElementalFire : SpecialEffectType.Fire;
            List<SpecialCardEffect> effects = new List<SpecialCardEffect>();
            if (cardInfo.specialeffects != null)
            {
                for (int i = 0; i < cardInfo.specialeffects.Count; i++)
                {
                    if (cardInfo.specialeffects[i].effecttype == effecttype)
                    {
                        return;
                    }
                    effects.Add(cardInfo.specialeffects[i]);
                }
            }
            SpecialCardEffect fire = new SpecialCardEffect(effecttype, ItemType.Fire, 3);
            fire.FireDamage = cardInfo.Damage;
            fire.FireLifeTime = 3;
            effects.Add(fire);
            cardInfo.specialeffects = effects;
            cardInfo.AffectsTile = true;
            if (cardInfo.ExValue == 0)
            {
                cardInfo.ExValue = 3;
                cardInfo.ExValueMax = 3;
            }
        }

        public bool WillEffectTile()
        {
            return cardInfo.AffectsTile && cardInfo.specialeffects != null && cardInfo.specialeffects.Count > 0;
        }

        /// <summary>
        /// What the attack leaves on the tile: the card's first special effect at its level.
        /// </summary>
        public TileItem_Or_Effect GetTileObjectOrEffect(Vector2Int TileLocation, bool WasCreatedInPlayerTurn, int Damage)
        {
            return new TileItem_Or_Effect(TileLocation, cardInfo.specialeffects[0], cardInfo, CardLevel, Damage, WasCreatedInPlayerTurn);
        }

        public SoundEffectType GetbeginAttackSound(out float Pitch)
        {
            Pitch = cardInfo.SFX_StartAttackPitch;
            return cardInfo.SFX_StartAttack;
        }

        public SoundEffectType GetSweepSound(out float Pitch)
        {
            Pitch = cardInfo.SFX_SweepToAttackPitch;
            return cardInfo.SFX_SweepToAttack;
        }

        public SoundEffectType GetWeaponCollidesSound(out float Pitch, out bool WillOnlyPlayOnDoingDamage)
        {
            Pitch = cardInfo.SFX_WeaponCollisionPitch;
            WillOnlyPlayOnDoingDamage = cardInfo.WeaponCollideWillOnlyPlayOnDoingDamage;
            return cardInfo.SFX_WeaponCollision;
        }

        /// <summary>
        /// A card that lands on the tile (bomb, trap, torch) sounds its landing even when nothing
        /// there is hurt; a weapon's hit sound is left to the attack, which plays it on a hit.
        /// </summary>
        public void PlaySoundEffectOnAttackHit()
        {
            if (cardInfo.AffectsTile && cardInfo.SFX_WeaponCollision != SoundEffectType.None)
            {
                SoundEffectsManager.PlaySpecificSound(cardInfo.SFX_WeaponCollision, cardInfo.SFX_WeaponCollisionPitch, 1f);
            }
        }
    }
}
