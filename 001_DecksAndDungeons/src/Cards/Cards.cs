/*
 * Holds per-card stats, the level scaling used to read them, and upgrade cost formulas. CardInfo
 * stores base and maximum values and interpolates between them by level. Traps use a straight line
 * over 98 levels for range and wound. Damage and fire duration use a percentage curve that also
 * reaches the maximum at level 98. Range lookups add 2 when the player's dead-man skills include
 * PowerGlove, and rarity comes from bands of the CardType value. ec prices enhancements either by
 * rarity and level or from an enemy's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalvoVio;

using Microsoft.Xna.Framework;
using DecksAndDungeons.Audio;
using DecksAndDungeons.Items;
using DecksAndDungeons.Characters;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.DeadMan;
using DecksAndDungeons.GData;
namespace DecksAndDungeons.Cards
{
    internal class CardInfo
    {
        public CardType cardtype;// here to identify the CardType
        public CardClass cardclass;// The class can be a Weapon,Trap,Torch or Bomb

        //These are stored doubled, the Damage and DamageMax properties halve them
        private int _Damage;
        private int _DamageMax;

        public DamageType damageType; // The DamageType is the type of damage of the card

        private int Range;
        private int RangeMax;

        public int ExValue; // Extra Value : the wound value of Traps and the turn length of Fire
        public int ExValueMax; // Extra Value Maximum
        public WeaponSelectionType SelectionType;
        public RangeType AttackShape; // The Attack Shape is the shape of the area that this card will apply to.
        public RarityType rarity; // The card Can be Common, Uncommon, Rare, Legendary, Epic
        public Rectangle CardIconRect; // a link for rendering
        public bool AffectsTile;
        public bool EmptyOnly;
        public List<SpecialCardEffect> specialeffects;
        public SoundEffectType SFX_SweepToAttack = SoundEffectType.None;
        public float SFX_SweepToAttackPitch;
        public SoundEffectType SFX_WeaponCollision = SoundEffectType.None;
        public float SFX_WeaponCollisionPitch;
        public SoundEffectType SFX_StartAttack = SoundEffectType.None;
        public float SFX_StartAttackPitch;
        public bool WeaponCollideWillOnlyPlayOnDoingDamage = false;
        /// <summary>
        /// Values enter only through these setters, so the stored field is always even and the
        /// division returns exactly what was set: Damage = 7 stores 14 and reads back 7.
        /// </summary>
        public int DamageMax { get { return _DamageMax / 2; } set { _DamageMax = value * 2; } }
        public int Damage { get { return _Damage / 2; } set { _Damage = value * 2; } }

        public int LacerationValue = 0;

        public CardInfo()
        {
        }

        /// <summary>
        /// Spreads ExValue to ExValueMax evenly over 98 levels, so level 98 yields the maximum. For
        /// example, ExValue 2 and ExValueMax 100 at level 49 give 2 + 49 = 51. Non-trap cards
        /// return 0.
        /// </summary>
        public float GetWoundAsFloat(int LevelFromZero)
        {
            if (cardclass == CardClass.Trap)
            {
                float diff = ExValueMax - ExValue;
                diff /= 98;
                diff *= LevelFromZero;
                return ExValue + diff;
            }
            return 0;
        }

        /// <summary>
        /// Percentage is 0 at level 0 and is capped at 2 from level 1 up, so the share of the span
        /// is (level + 2)/100 and level 98 reaches ExValueMax. The sum is rounded to one decimal,
        /// then truncated by the int cast. For example, ExValue 3 and ExValueMax 13 at level 48
        /// give 3 + 10 × 0.5 = 8.
        /// </summary>
        public int GetTurnLengthForFire(int LevelFromZero)
        {
            float Percentage = LevelFromZero * 2.041f;

            if (Percentage > 2)
                Percentage = 2;

            return (int)Math.Round( ExValue + (((ExValueMax - ExValue) * (LevelFromZero + Percentage) * 0.01f)),1);
        }

        /// <summary>
        /// A method to return the localized name of the rarity type
        /// </summary>
        /// <param name="rarity">The rarity of the card</param>
        /// <returns></returns>
        public static string GetRarityToString(RarityType rarity)
        {
            // Any rarity outside the five listed throws.
            switch (rarity)
            {
                case RarityType.Common: return GalvoVio.Localization.Localization.GetText(145);
                case RarityType.Epic: return GalvoVio.Localization.Localization.GetText(148);
                case RarityType.Legendary: return GalvoVio.Localization.Localization.GetText(149);
                case RarityType.Rare: return GalvoVio.Localization.Localization.GetText(147);
                case RarityType.Uncommon: return GalvoVio.Localization.Localization.GetText(146);
                default: throw new Exception("MISSED");
            }
        }
        /// <summary>
        /// Same 98-level line as GetWoundAsFloat, applied to Range and RangeMax, with no PowerGlove
        /// bonus. Non-trap cards get the base range.
        /// </summary>
        public float GetRangeAsFloat(int LevelFromZero)
        {
            if (cardclass == CardClass.Trap)
            {
                float diff = RangeMax - Range;
                diff /= 98;
                diff *= LevelFromZero;

                return Range + diff;
            }
            return Range;
        }

        /// <summary>
        /// Trap range follows the 98-level line and is rounded with Math.Round's default rule,
        /// which sends midpoints to the even neighbour. PowerGlove adds 2 to trap range in any game
        /// state, but to bomb and torch range only during GamePlay. Every other class returns the
        /// base range.
        /// </summary>
        public int GetRange(int LevelFromZero)
        {
            if (cardclass == CardClass.Trap)
            {
                float diff = RangeMax - Range;
                diff /= 98;
                diff *= LevelFromZero;
                if (PlayerDir.PlayerLiveStats.deadmansskills != null && PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.PowerGlove))
                    return Range + (int)Math.Round(diff) + 2;
                return Range + (int)Math.Round(diff);
            }

            if(cardclass == CardClass.Bomb || cardclass == CardClass.Torch)
            {
                if(PlayerDir.PlayerLiveStats.deadmansskills != null && Game1.gamestate == GAMESTATE.GamePlay && PlayerDir.PlayerLiveStats.deadmansskills.HasThisSkill(SkillItem.PowerGlove))
                {
                    return Range + 2;
                }
            }
            return Range;
        }
        /// <summary>
        /// The rounded form of GetWoundAsFloat: ExValue 2 and ExValueMax 100 at level 10 give 2 +
        /// 10 = 12.
        /// </summary>
        public int GetWound(int LevelFromZero)
        {
            if (cardclass == CardClass.Trap)
            {
                float diff = ExValueMax - ExValue;
                diff /= 98;
                diff *= LevelFromZero;

                return ExValue + (int)Math.Round(diff);
            }
            return 0;

        }

        public void SetRange(int _Range)
        {
            Range = _Range;
        }

        public void SetRangeMax(int Rmax)
        {
            RangeMax = Rmax;
        }

        /// <summary>
        /// Copies field by field. specialeffects copies only the list reference, so both cards
        /// share one list until SetUpSpecial gives one of them a new list.
        /// </summary>
        public CardInfo(CardInfo copythis)
        {
            cardtype = copythis.cardtype;
            cardclass = copythis.cardclass;
            damageType = copythis.damageType;
            Damage = copythis.Damage;
            DamageMax = copythis.DamageMax;
            Range = copythis.Range;
            RangeMax = copythis.RangeMax;
            ExValue = copythis.ExValue;
            ExValueMax = copythis.ExValueMax;
            SelectionType = copythis.SelectionType;
            AttackShape = copythis.AttackShape;
            rarity = copythis.rarity;
            CardIconRect = copythis.CardIconRect;
            AffectsTile = copythis.AffectsTile;
            specialeffects = copythis.specialeffects;
            SFX_SweepToAttack = copythis.SFX_SweepToAttack;
            SFX_SweepToAttackPitch = copythis.SFX_SweepToAttackPitch;
            SFX_WeaponCollision = copythis.SFX_WeaponCollision;
            SFX_WeaponCollisionPitch = copythis.SFX_WeaponCollisionPitch;
            SFX_StartAttack = copythis.SFX_StartAttack;
            SFX_StartAttackPitch = copythis.SFX_StartAttackPitch;
            WeaponCollideWillOnlyPlayOnDoingDamage = copythis.WeaponCollideWillOnlyPlayOnDoingDamage;
            LacerationValue = copythis.LacerationValue;
        }

        /// <summary>
        /// This method returns a Float that is the Damage of the card based on a player's level
        /// </summary>
        /// <param name="LevelFromZero">Level from zero</param>
        public float GetDamage(int LevelFromZero)
        {
            // The same curve as GetTurnLengthForFire, but kept as a float rounded to one decimal.
            // For example, Damage 10 and DamageMax 30 at level 8 give 10 + 20 × 10 × 0.01 = 12.
            float Percentage = LevelFromZero * 2.041f;

            if (Percentage > 2)
                Percentage = 2;

            return (float)Math.Round(Damage + (((DamageMax - Damage) * (LevelFromZero + Percentage) * 0.01f)),1);
        }

        /// <summary>
        /// Replaces any existing effects with a one-item list and marks the card as affecting its
        /// tile.
        /// </summary>
        public void SetUpSpecial(SpecialCardEffect specialeffect)
        {
            specialeffects = new List<SpecialCardEffect>();
            specialeffects.Add(specialeffect);
            AffectsTile = true;
        }

        /// <summary>
        /// Works in bands of 16 enum values: below 16 Common, 16 to 31 Uncommon, 32 to 47 Rare, 48
        /// to 63 Epic, and anything higher Legendary. A value of 20 is therefore Uncommon.
        /// </summary>
        internal static RarityType GetCardTypeToRarity(CardType cardtype)
        {
            if ((int)cardtype < 16)
                return RarityType.Common;
            if ((int)cardtype < 32)
                return RarityType.Uncommon;
            if ((int)cardtype < 48)
                return RarityType.Rare;
            if ((int)cardtype < 64)
                return RarityType.Epic;
            return RarityType.Legendary;
        }
    }
    internal class ec //Enhancement costs
    {
        /// <summary>
        /// This method returns the cost of an enhancement of a card
        /// </summary>
        /// <param name="rarity">The card rarity</param>
        /// <param name="NextLevel_CountFromZero">Next level count from zero</param>
        /// <returns>cost</returns>
        internal static int GetECost(RarityType rarity, int NextLevel_CountFromZero)
        {
            // Common costs 250 × (n + 1), e.g. 750 at n = 2. Uncommon is 600 at n = 1, 1000 at n =
            // 2, then 1000 plus 300 per level after that (1600 at n = 4). Rare, Epic and Legendary
            // scale linearly from 0 at n = 0. An unknown rarity throws.
            switch (rarity)
            {
                case RarityType.Common: return NextLevel_CountFromZero * 250 + 250;
                case RarityType.Uncommon:
                    if (NextLevel_CountFromZero == 1)
                        return 600;
                    if (NextLevel_CountFromZero == 2)
                        return 1000;
                    return 1000 + (300 * (NextLevel_CountFromZero - 2));
                case RarityType.Rare: return 750 * NextLevel_CountFromZero;
                case RarityType.Epic: return 1000 * NextLevel_CountFromZero;
                case RarityType.Legendary: return 1500 * NextLevel_CountFromZero;
                default: throw new Exception("NO COSTS");
            }
        }
        /// <summary>
        /// This method returns the coin cost of the enhancement
        /// </summary>
        /// <param name="character"></param>
        /// <param name="NextLevel_CountFromZero"></param>
        /// <returns></returns>
        internal static int GetMECost(CharacterType character, int NextLevel_CountFromZero)
        {
            // The base is the midpoint between the enemy's XP4KL and the character's enum value:
            // (XP4KL − c)/2 + c. Levels above 25 count at 70%, so n = 35 counts as about 32. With
            // a midpoint of 30 that gives roughly 1000 + 30 × 32 × 10 = 10600, with the product
            // truncated to an int.
            float mydivident = EnmyDta.GetEnemy(character).XP4KL - (int)character;
            mydivident *= 0.5f;// divide by 2
            mydivident += (int)character;
            float E10calue = NextLevel_CountFromZero;
            if (E10calue > 25)
            {
                E10calue = (E10calue - 25) * 0.7f;
                E10calue += 25;
            }
            return 1000 + (int)(mydivident * E10calue * 10f);
        }

    }
}
