using GalvoVio.Buttons;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.Hero.AtackAnim
{
    class HeroAttackAnimationData
    {
        /// <summary>
        /// Short weapons (sword, dagger, axe) slide in and strike once; the long sword sweeps three
        /// tiles and the spear thrusts through two; the hammer, net and gun strike once from where
        /// the hero stands. A swing to the left leans the other way.
        /// </summary>
        internal static HeroAttackAnimPack GetAttackAnim(DirectionPressed facing, CardClass cardclass)
        {
            float side = facing == DirectionPressed.Left ? -1f : 1f;
            switch (cardclass)
            {
                case CardClass.Sword:
                case CardClass.Dagger:
                case CardClass.Axe:
                    return new HeroAttackAnimPack(4, 0.06f, 1, new int[] { 2 }, true, 0.4f * side);
                case CardClass.LongSword:
                    return new HeroAttackAnimPack(6, 0.06f, 1, new int[] { 2, 3, 4 }, false, 0.6f * side);
                case CardClass.Spear:
                    return new HeroAttackAnimPack(5, 0.06f, 1, new int[] { 2, 3 }, false, 0.2f * side);
                case CardClass.Hammer:
                    return new HeroAttackAnimPack(6, 0.08f, 2, new int[] { 4 }, false, 0.8f * side);
            }
            return new HeroAttackAnimPack(4, 0.08f, 1, new int[] { 2 }, false, 0.2f * side);
        }
    }
}
