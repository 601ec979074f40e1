namespace DecksAndDungeons.PlayerDir.Deck
{
    using Cards;
    using GamePlay.Deck;
    using PlayerDir.ch;
    using GalvoVio;
    using System.Collections.Generic;

    /// <summary>
    /// A collection of cards (HeldCard objects)
    /// The player holds 
    /// </summary>
    class CardCollection
    {


        /// <summary>
        /// Cards held by the collection 
        /// HeldCards hold levels and totals
        /// </summary>
        public HeldCard[] heldcards;


        /// <summary>
        /// Cards ever all time held
        /// </summary>
        public int[] CardsHeldEver;

        /// <summary>
        /// Which cards are on auto sell 
        /// </summary>
        public bool[] HasAutoSell;


        /// <summary>
        /// Only called by Save Game creation
        /// </summary>
        public CardCollection()
        {
            //-Create now
            this.Create();


            //-Starter cards
            heldcards[(int)CardType.CommonSword].GiveCard(0);
            // CardsHeldEver is raised with every card given, so it stays at or above what is held.
            CardsHeldEver[(int)CardType.CommonSword]++;

            heldcards[(int)CardType.CommonDagger].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonDagger]++;

            heldcards[(int)CardType.CommonPotion].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonPotion]++;

            heldcards[(int)CardType.CommonSpear].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonSpear]++;

            heldcards[(int)CardType.CommonAxe].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonAxe]++;

            heldcards[(int)CardType.CommonBow].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonBow]++;

            heldcards[(int)CardType.CommonHammer].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonHammer]++;

            heldcards[(int)CardType.CommonAntidote].GiveCard(0);
            CardsHeldEver[(int)CardType.CommonAntidote]++;

        }



        /// <summary>
        /// Only called by Save Game creation
        /// </summary>
        private void Create()
        {
            //-Create ever held first time
            CardsHeldEver = new int[(int)CardType.Count];

            // All three arrays are sized by CardType.Count and indexed by the card type number.
            HasAutoSell = new bool[(int)CardType.Count];

            heldcards = new HeldCard[(int)CardType.Count];

            for (int i = 0; i < heldcards.Length; i++)
            {
                // Every card type gets a HeldCard, so no slot is ever null even when nothing is
                // held.
                heldcards[i] = new HeldCard((CardType)i);
            }

        }


        /// <summary>
        /// Add up the gold in the
        /// card collection
        /// </summary>
        /// <returns></returns>
        public int GetGolds()
        {
            int gold = 0;
            // The sum starts at CommonPotion; types before it in the enum are not counted.
            for (int ctype = (int)CardType.CommonPotion; ctype < heldcards.Length; ctype++)
            {
                //-For each quantity and level 
                for (int i = 0; i < heldcards[ctype].TotalCardsAndLevels.Length; i++)
                {
                    // Each card counts its level index plus one, so two cards at level 0 and one
                    // at level 2 give 2 + 3 = 5.
                    gold += (heldcards[ctype].TotalCardsAndLevels[i] * (i + 1));
                }
            }

            return gold;
        }

        /// <summary>
        /// Give a player a bunch of cards 
        /// </summary>
        /// <param name="cistentry"></param>
        public void GP(Cistentry cist, Player player)
        {
            // Each entry in These is a card type number, used directly as an index into the
            // arrays.
            for (int i = 0; i < cist.These.Count; i++)
            {
                if (DebugFlags.IsPremiumPCVersion)
                {
                    //-NO special cards givenx
                    if(i > 2)
                    {
                        // In the premium PC build only the first three cards are given and the
                        // rest are skipped.
                        continue ;
                    }
                }


                //-auto sell is on
                if (this.HasAutoSell[cist.These[i]])
                {
                    //-Convert to quantum dust instead
                    int totaldust = CardData.GetrarityDustMult((CardType)cist.These[i]);
                    // An auto-sell card becomes dust and is never added to the collection or to
                    // CardsHeldEver.
                    player.stats.GQDst(totaldust);


                    //-Track to give back during tracker decision tavern
                    if ((player.livestats.inventory_CollectedThisRun != null) && DebugFlags.IsPremiumPCVersion)
                    {
                        player.livestats.inventory_CollectedThisRun.AddQuantumDust(totaldust);
                    }


                    continue;
                }



                //-Track to give back during tracker decision tavern
                if ((player.livestats.inventory_CollectedThisRun != null) && DebugFlags.IsPremiumPCVersion)
                {
                    player.livestats.inventory_CollectedThisRun.AddCard(cist.These[i]);
                }



                // Given cards always start at level 0.
                heldcards[cist.These[i]].GiveCard(0);
                CardsHeldEver[cist.These[i]]++;


            }
        }

        /// <summary>
        /// Called when we get back to the menu area after sending a tracker 
        /// 
        /// This is used a lot so we made it more efficient
        /// </summary>
        /// <param name="cardtype"></param>
        public void RemoveCardInRogue(int cardtype)
        {
            // Only level 0 is reduced, and only when it is above zero, so a card held only at
            // higher levels is left alone.
            if (heldcards[cardtype].TotalCardsAndLevels[0] > 0)
            {
                heldcards[cardtype].TotalCardsAndLevels[0]--;
            }
        }

        /// <summary>
        /// Similar to getevolutionsofthiscard except 
        /// this one tells you if can sell the entire card
        /// 
        /// A card can be sold when the player holds
        /// a better rarity evolution of it
        /// </summary>
        /// <param name="cardtype"></param>
        /// <returns></returns>
        public bool GetCanSellThisCard(CardType cardtype)
        {
            // Counts held evolutions other than this card; selling needs at least one of a higher
            // rarity.
            int AmountOfUpgradesWeHave = 0;

            bool YesWeCanSell = false;

            RarityType myrarity = CardData.GetCardInfo(cardtype).rarity;

            //-GetEvolutions of this card
            List<CardType> evolution = CardData.GetEvolutionsOfThisCard(cardtype);

            int AmountOfCardsWeHave = 0;

            for (int j = 0; j < evolution.Count; j++)
            {
                //-Not this very card and we hold it
                if (evolution[j] != cardtype && heldcards[(int)evolution[j]].GetTotalOfThisCard() > 0)
                {
                    //-Count how many of this card we have
                    AmountOfCardsWeHave++;

                    //-A better rarity card that we hold
                    if ((int)myrarity < (int)CardData.GetCardInfo(evolution[j]).rarity)
                    {
                        AmountOfUpgradesWeHave++;
                    }

                }
            }

            //-ALLOW sell if we have an upgrade
            if (AmountOfUpgradesWeHave > 0)
            {
                YesWeCanSell = true;
            }
            else
            {
                YesWeCanSell = false;
            }

            return YesWeCanSell;
        }



        /// <summary>
        /// Give a player a card if they already have it 
        /// card evolves 
        /// </summary>
        public void GC(CardType ctype, Player player)
        {
            // Same auto-sell rule as GP, without tracking for the tavern.
            if (this.HasAutoSell[(int)ctype])
            {
                //-Convert to quantum dust instead
                int totaldust = CardData.GetrarityDustMult(ctype);

                player.stats.GQDst(totaldust);

                return;
            }


            heldcards[(int)ctype].GiveCard(0);
            CardsHeldEver[(int)ctype]++;
        }


        /// <summary>
        /// Save this card collection
        /// </summary>
        /// <param name="writer"></param>
        public void SaveCardCollection(Writer writer)
        {


            //-Held cards
            writer.WriteInt("x", heldcards.Length);
            // Each list is written with its length first, so the reader can take fewer entries
            // than CardType.Count has now.
            for (int cardtype = 0; cardtype < heldcards.Length; cardtype++)
            {
                heldcards[cardtype].SaveHeldCard(writer);
            }



            //-Cards ever held 
            writer.WriteInt("x", CardsHeldEver.Length);
            for (int cardtype = 0; cardtype < CardsHeldEver.Length; cardtype++)
            {
                writer.WriteInt("x", CardsHeldEver[cardtype]);
            }


            //-Auto sell
            writer.WriteInt("x", HasAutoSell.Length);
            for (int cardtype = 0; cardtype < HasAutoSell.Length; cardtype++)
            {
                writer.WriteBool("x", HasAutoSell[cardtype]);
            }



        }

        /// <summary>
        /// Load this card collection
        /// </summary>
        /// <param name="reader"></param>
        public CardCollection(Reader reader, int VersionForLoad)
        {
            //-Create cards first
            this.Create();



            //-Held Cards 
            int count = 0;
            // Create has already filled every slot, so card types missing from an older save stay
            // as empty HeldCards.
            reader.ReadInt("x", ref count);

            for (int i = 0; i < count; i++)
            {
                // A saved count above CardType.Count would run past the arrays and throw.
                heldcards[i] = new HeldCard(reader, (CardType)i, VersionForLoad);
            }



            //-Cards Ever Held
            reader.ReadInt("x", ref count);

            for (int i = 0; i < count; i++)
            {
                reader.ReadInt("x", ref this.CardsHeldEver[i]);
            }



            //-Auto sell (added in 29)
            if (VersionForLoad > 28)
            {
                reader.ReadInt("x", ref count);

                for (int i = 0; i < count; i++)
                {
                    reader.ReadBool("x", ref this.HasAutoSell[i]);
                } 
            }
        }

    }
}
