using GalvoVio;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.Cards;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.Particles;

namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    /// <summary>
    /// A component that can be given to a floor tile item to have it poison monsters.
    /// Floor tile items are not characters so this component is needed for them to be able to cause damage to monsters that stand on them.
    /// </summary>
    class PoisonComponent
    {
        AttackValues attackvalues;
        public PoisonComponent(int PoisonDamage)
        {
            CardInfo c = new CardInfo { damageType = DamageType.Poison, Damage = PoisonDamage };
            this.attackvalues = new AttackValues(c);
        }

        /// <summary>
        /// Hits every time it is called, with no immunity check and no kill credit, unlike
        /// FireComponent.
        /// </summary>
        public void DoDamage(MonsterRenderer character)
        {
            character.DoDamage(attackvalues, out int throwaway);
        }
    }
}
