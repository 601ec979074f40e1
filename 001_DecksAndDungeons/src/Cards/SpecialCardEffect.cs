/*
 * Describes one special card effect: its effect type, the item sprite used to draw it, and a
 * length in turns, with AddDamageData attaching a CardInfo. The constructor sets only those three
 * fields. The detonate and fire fields start at their defaults, false and 0.
 */
using DecksAndDungeons.Items;

namespace DecksAndDungeons.Cards
{
    class SpecialCardEffect
    {
        public ItemType ItemTypeForRender;
        public SpecialEffectType effecttype;
        public bool WillDetonateOnShoot;
        public int TurnLengthOfEffect;
        public CardInfo damagecard;
        public int FireLifeTime;
        public int FireDamage;

        public SpecialCardEffect(SpecialEffectType specialcardeffecttype, ItemType itemtypeforrendering, int LengthOfEffect)
        {
            ItemTypeForRender = itemtypeforrendering;
            effecttype = specialcardeffecttype;
            TurnLengthOfEffect = LengthOfEffect;
        }
        public void AddDamageData(CardInfo _damagecard)
        {
            damagecard = _damagecard;
        }
    }
}
