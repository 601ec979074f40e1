namespace DecksAndDungeons.PlayerDir.Deck
{
    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;

    /// <summary>
    /// Helps randomize the CardDraw
    /// for a cardtype
    /// </summary>
    class CardDrawEntry
    {
        /// <summary>
        /// A copy of the heldcard (this is so we can remove cards 
        /// without altering the actual heldcard )
        /// </summary>
        public HeldCard CopyOfheldcard;

        /// <summary>
        /// Total of this card 
        /// When Zero we can not draw from it 
        /// </summary>
        public int TotalOfThis;

        /// <summary>
        /// Setup with arrays
        /// </summary>
        /// <param name="heldcard"></param>
        /// <param name="_TotalOfThis"></param>
        public CardDrawEntry(HeldCard heldcard, int _TotalOfThis)
        {
            //-Note this is the CopyOfHeldcard 
            this.CopyOfheldcard = new HeldCard(heldcard);
            // The total is taken as given and must match the sum of the copy's levels for
            // GetDrawnCard to work.
            this.TotalOfThis = _TotalOfThis;
        }


        /// <summary>
        /// Create a carddraw by STARTER cards
        /// used right at the start of game
        /// </summary>
        /// <param name="heldcard"></param>
        /// <param name="_TotalOfThis"></param>
        public CardDrawEntry(HeldCard heldcard, int _TotalOfThis, int Level)
        {
            this.CopyOfheldcard = new HeldCard(heldcard);

            // All cards go to the one level given; the starter HeldCard is empty, so this is the
            // whole deck.
            this.CopyOfheldcard.TotalCardsAndLevels[Level] = _TotalOfThis;

            this.TotalOfThis = _TotalOfThis;
        }

        /// <summary>
        /// Return a card to deck type means held total doesnt matterCH
        /// </summary>
        /// <param name="cardtype"></param>
        /// <param name="LevelOfCard"></param>
        public void ReturnCardToDeck(int LevelOfCard)
        {
            this.TotalOfThis++;
            // LevelOfCard must be below GameFlags.MaxCardlevel or this throws.
            this.CopyOfheldcard.TotalCardsAndLevels[LevelOfCard]++;
        }


        /// <summary>
        /// Get a randomized card draw 
        /// 
        /// Returns a cardtype
        /// and level 
        /// </summary>
        public DrawnCard GetDrawnCard()
        {
            DrawnCard carddrawn = new DrawnCard();

            //-Draw a random entry
            int DrawCard = Game1.Rnd.Next(0, this.TotalOfThis);
            for (int i = 0; i < this.CopyOfheldcard.TotalCardsAndLevels.Length; i++)
            {
                //-Do this level have any 
                if (CopyOfheldcard.TotalCardsAndLevels[i] > 0)
                {
                    DrawCard -= this.CopyOfheldcard.TotalCardsAndLevels[i];


                    if (DrawCard < 0)
                    {
                        carddrawn.Level = i;

                        carddrawn.cardtype = this.CopyOfheldcard.ThisCardType;


                        //-Remove a TotalOfThis
                        this.CopyOfheldcard.TotalCardsAndLevels[i]--;
                        this.TotalOfThis--;


                        //-Return it
                        return carddrawn;
                    }
                }


            }

            // Thrown when TotalOfThis is more than the level counts add up to, or is zero.
            throw new System.Exception("NO CARD FOUND");
        }
    }

}
