/*
 * Returns the 16-by-16 region of a card class's attack icon as x, y, width, height, all on the row
 * at y 151, with the distinct icons spaced 17 pixels apart in x. Only the listed classes have an
 * icon.
 */
using System;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Cards
{
    class AttackIconData
    {
        static internal Rectangle GetAttackIconRect(CardClass cardclass)
        {
            switch (cardclass)
            {

                case CardClass.Bomb:
                    return new Rectangle(17, 151, 16, 16);
                case CardClass.Sword:
                    return new Rectangle(0, 151, 16, 16);
                case CardClass.Torch:
                    return new Rectangle(34, 151, 16, 16);
                case CardClass.Spear:
                    return new Rectangle(51, 151, 16, 16);
                case CardClass.HealthUp:
                    return new Rectangle(68, 151, 16, 16);
                case CardClass.CurePoison:
                    return new Rectangle(85, 151, 16, 16);
                // Energy reuses the CurePoison region at x 85.
                case CardClass.Energy:
                    return new Rectangle(85, 151, 16, 16);
                // Trap, Hammer, Axe, Dagger and LongSword all return the same region at x 102.
                case CardClass.Trap:
                    return new Rectangle(102, 151, 16, 16);
                case CardClass.Hammer:
                    return new Rectangle(102, 151, 16, 16);
                case CardClass.Axe:
                    return new Rectangle(102, 151, 16, 16);
                case CardClass.Dagger:
                    return new Rectangle(102, 151, 16, 16);
                case CardClass.LongSword:
                    return new Rectangle(102, 151, 16, 16);

                // Any class not listed, such as Bow or Gun, throws, so callers must only pass
                // classes that have a case here.
                default:
                    throw new System.Exception("NO WAY");


            }
        }
    }
}
