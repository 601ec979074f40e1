using DecksAndDungeons.Cards;

namespace DecksAndDungeons.PlayerDir.Deck
{
    /// <summary>
    /// cardtype and level of card drawn
    /// </summary>
    class DrawnCard
    {
        /// <summary>
        /// The level of the card drawn 
        /// </summary>
        public int Level;


        /// <summary>
        /// The Type of card
        /// </summary>
        public CardType cardtype;
    }
}
