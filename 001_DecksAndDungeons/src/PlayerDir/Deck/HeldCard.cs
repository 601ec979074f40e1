namespace DecksAndDungeons.PlayerDir.Deck
{
    using GalvoVio;
    using DecksAndDungeons.Cards;

    /// <summary>
    /// A type of card held by the player and 
    /// the total quantity no matter the level
    /// </summary>
    class HeldCard
    {

        /// <summary>
        /// The total of this card as 
        /// Lv, qty 
        /// Lv, qty
        /// </summary>
        public int[] TotalCardsAndLevels;

        /// <summary>
        /// The card type of this heldcard
        /// </summary>
        public CardType ThisCardType;

        /// <summary>
        /// Cards in deck or not
        /// </summary>
        bool CardIsInDeck;


        //-Empty hand initially 
        public HeldCard(CardType _thiscard)
        {
            //-Base value 
            this.CardIsInDeck = true;

            //-Remember this
            this.ThisCardType = _thiscard;

            //-Create empty
            this.Create();
        }

        /// <summary>
        /// Used for card draws 
        /// 
        /// We need a deep copy here 
        /// (could just return calculated amounts instead its just simpler)
        /// </summary>
        /// <param name="_DeepCopyThis"></param>
        public HeldCard(HeldCard _DeepCopyThis)
        {
            //-Cardisindeck should match 
            this.CardIsInDeck = _DeepCopyThis.CardIsInDeck;

            //-ThisCardTypeAlso should match
            this.ThisCardType = _DeepCopyThis.ThisCardType;

            //-Create base
            this.Create();


            //-Copy each card value 
            for (int i = 0; i < _DeepCopyThis.TotalCardsAndLevels.Length; i++)
            {
                // The array is copied value by value, so the draw can take cards without changing
                // the player's collection.
                this.TotalCardsAndLevels[i] = _DeepCopyThis.TotalCardsAndLevels[i];
            }
        }

        /// <summary>
        /// Create base HeldCard class
        /// </summary>
        private void Create()
        {
            // Levels run from 0 to GameFlags.MaxCardlevel minus one.
            this.TotalCardsAndLevels = new int[GameFlags.MaxCardlevel];
        }

        /// <summary>
        /// Add a card to this heldcard (level starts at 0 typically)
        /// </summary>
        public void GiveCard(int LevelStartingAtZero)
        {
            // A level at or above MaxCardlevel throws.
            this.TotalCardsAndLevels[LevelStartingAtZero]++;
        }

        /// <summary>
        /// Returns true if this card is in a draw deck
        /// (only used when loading the card collectiuon ) 
        /// 
        /// This is used for rogue scribe to get a card 
        /// that the player hasnt earnt
        /// </summary>
        /// <returns></returns>
        public bool CardIsInUse()
        {
            // This is only the deck flag; a card in use may still have zero copies.
            return this.CardIsInDeck;
        }

        /// <summary>
        /// Sets this heldcard to be in the draw deck
        /// (stops cards getting randoml added by rogue scribe ) 
        /// </summary>
        /// <param name="_CardIsInDeck"></param>
        public void SetCardIsInDeck(bool _CardIsInDeck)
        {
            this.CardIsInDeck = _CardIsInDeck;
        }

        /// <summary>
        /// Get the total num of this heldcard
        /// </summary>
        /// <returns></returns>
        public int GetTotalOfThisCard( )
        {
            int total = 0;
            
            //-For all card levels flagged 
            for(int i = 0; i < this.TotalCardsAndLevels.Length; i++)
            {
                if (TotalCardsAndLevels[i] > 0)
                {
                    // Only positive counts are added, so a negative level never lowers the total.
                    total += TotalCardsAndLevels[i];
                }
            }


            return total;
        }

        /// <summary>
        /// Save this heldcard 
        /// </summary>
        /// <param name="writer"></param>
        public void SaveHeldCard(Writer writer)
        {

            //-Cards and levels
            int count = 0;

            // Only levels with cards are saved, as pairs of level and count, after the number of
            // pairs.
            for (int i = 0; i < this.TotalCardsAndLevels.Length; i++)
            {
                if (this.TotalCardsAndLevels[i] > 0)
                {
                    count++;
                }
            }

            writer.WriteInt("x", count);

            for (int i = 0; i < this.TotalCardsAndLevels.Length; i++)
            {
                if (this.TotalCardsAndLevels[i] > 0)
                {
                    //-Cardlevel
                    writer.WriteInt("x", i);

                    //-Total
                    writer.WriteInt("x", this.TotalCardsAndLevels[i]);
                }
            }


            //-Bool
            writer.WriteBool("x", this.CardIsInDeck);
        }

        /// <summary>
        /// Load this heldcard
        /// </summary>
        /// <param name="reader"></param>
        public HeldCard(Reader reader, CardType _thiscard,int VersionNumberForLoad)
        {
            //-Create base
            this.Create();

            //-This cardtype
            this.ThisCardType = _thiscard;

            //-Cards and levels
            int count = 0;
            reader.ReadInt("x", ref count);

            for (int i = 0; i < count; i++)
            {
                //-cardlevel
                int level = 0;
                // The level read from the save is used as an index with no range check.
                reader.ReadInt("x", ref level);

                //-total
                reader.ReadInt("x", ref this.TotalCardsAndLevels[level]);
            }


            //-Bool cards in deck or not 
            if (VersionNumberForLoad > 29)
            {
                reader.ReadBool("x", ref this.CardIsInDeck); 
            }
            else
            {
                this.CardIsInDeck = true;
            }
        }
    }
}
