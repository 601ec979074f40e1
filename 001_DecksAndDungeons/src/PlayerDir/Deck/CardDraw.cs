namespace DecksAndDungeons.PlayerDir.Deck
{
    using System;
    using System.Collections.Generic;

    using GalvoVio;
    using Game1 = DecksAndDungeons.Game1;
    using GalvoVio.Utils;

    using Cards;
    using Tutorials.Special;
    using Challenges;
    using GamePlay.Deck;

    /// <summary>
    /// Card draw hold type and total for draw deck
    /// 
    /// It is created at the start of a run 
    /// and drawn until empty
    /// </summary>
    class CardDraw
    {

        /// <summary>
        /// List of cards to draw from 
        /// </summary>
        private List<CardDrawEntry> carddrawentries;

        /// <summary>
        /// Total carddraw entries (of each type) 
        /// </summary>
        private int TotalCards;

        /// <summary>
        /// Is false if this is a normal draw
        /// true if we are drawing with ExternalDeck
        /// </summary>
        bool UsingEventDeck = false;

        /// <summary>
        /// The forced deck if UsingEventDeck is true  
        /// </summary>
        List<GamePlay.Deck.EVDeckEntry> forceddeck;

        /// <summary>
        /// True if we use
        /// the new straight draw  
        /// </summary>
        private StraightDraw straightdraw;



        /// <summary>
        /// Create a CardDraw deck 
        /// </summary>
        public CardDraw(CardCollection cardcollection, bool BlockNets, Player player)
        {
            //-Default for selling cards to add 
            this.TotalCards = 0;

            // Only the old draw uses this list; the straight draw and the forced deck keep cards
            // elsewhere.
            carddrawentries = new List<CardDrawEntry>();


            //-Check for tutor on startup and special case - must keep in sync with InGame1
            //STARTUP TUTOR
            
            if (PStats.TutorialsComplete[(int)TutorialType.EquipCardsNew] == false)
            {
                // Nets are kept out of the deck until the catching lesson (EquipCardsNew) is done.
                BlockNets = true;
            }


            

            //-Currently tutorial from start of game - player has won my more cards later
            if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
            {
                //-Very special case until player has more cards 
                TotalCards = 8;


                //-STARTUP
                carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonSword), 8, 0));

                // Returning here leaves straightdraw null and UsingEventDeck false, so later draws
                // use carddrawentries.
                return;
            }
            else if (TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New || TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
            {
                //-Very special case until player has more cards 
                TotalCards = 8;


                //-This are in the same order as the StartUp tutorial / RETRY FOR WEAPONS
                switch (CatchAMonster.Thistutorialsection)
                {
                    // The case order follows the tutorial sections; each deck holds eight of the
                    // card being taught.
                    case ThisTutorialSection.TeachAxe:
                        {
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonAxe), 8, 0));
                            break;
                        }
                    case ThisTutorialSection.TeachBow:
                        {
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonBow), 8, 0));
                            break;
                        }
                    case ThisTutorialSection.TeachCommonSpear:
                        {
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonSpear), 8, 0));
                            break;
                        }
                    case ThisTutorialSection.TeachCommonDagger:
                        {
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonDagger), 8, 0));
                            break;
                        }

                    case ThisTutorialSection.TeachCatching:
                        {
                            // The catching section adds sixteen cards to the list but TotalCards
                            // stays at 8.
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonNet), 8, 0));
                            carddrawentries.Add(new CardDrawEntry(new HeldCard(CardType.CommonBow), 8, 0));
                            break;
                        }
                    default:
                        {
                            // Any other section throws, so one of these tutorials must never start
                            // a run in a section not listed here.
                            throw new Exception("NO WAY");
                        }
                }


                return;
            }
            else
            {


                //-A challenge that lets us force a deck
                if (player.livestats.ChallengeLevel &&
                      player.livestats.NextChallenge != null &&
                     player.livestats.NextChallenge.challengetype == Summer_ChallengeType.ForcedDeck &&
                     player.livestats.NextChallenge.forceddeck != null)
                {
                    // A forced deck skips the collection; draws pick from it with replacement and
                    // never empty it.
                    this.UsingEventDeck = true;
                    this.forceddeck = player.livestats.NextChallenge.forceddeck;

                    return;
                }
                else
                {
                    //-NEW DRAW LOGIC ( DebgFlags.UseNewDrawLogic = 1 for Imposter Build) 
                    if (DebugFlags.UseNewDrawLogic == true)
                    {

                        //-NEW STRAIGHT DRAW 
                        straightdraw = new StraightDraw();


                        //-GET ALL CARD TYPES OF HELD
                        for (int i = 0; i < cardcollection.heldcards.Length; i++)
                        {
                            //-We have this card at least 1 
                            if (cardcollection.heldcards[i].CardIsInUse())
                            {
                                //-If we are NOT blocking nets
                                if (BlockNets == false ||
                                    (CardData.GetCardInfo(cardcollection.heldcards[i].ThisCardType).cardclass != CardClass.Net) )
                                {
                                    //-BLOCK HP UP IF NO MAX LIFE CHALLENGE ( reward for player avoiding hp up ) 
                                    if (player.livestats.ChallengeLevel && player.livestats.NextChallenge.challengetype == Summer_ChallengeType.NoHP && (int)PlayerLiveStats.GameMode == (int)GameType.Normal && CardData.GetCardInfo(cardcollection.heldcards[i].ThisCardType).cardclass == CardClass.HealthUp)
                                    {
                                    }
                                    else
                                    {
                                        // The straight draw gets each usable HeldCard; the old
                                        // draw below copies counts instead.
                                        straightdraw.AddCard(cardcollection.heldcards[i]);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {

                        //-We need AT LEAST 8 entries - keep adding the held cards until we have them
                        while (carddrawentries.Count < 8)
                        {
                            //-Get total cards
                            for (int i = 0; i < cardcollection.heldcards.Length; i++)
                            {
                                //-We have this card at least 1 
                                if (cardcollection.heldcards[i].CardIsInUse())
                                {
                                    //-If we are NOT blocking nets
                                    if (BlockNets == false ||
                                        (CardData.GetCardInfo(cardcollection.heldcards[i].ThisCardType).cardclass != CardClass.Net) )
                                    {

                                        //-BLOCK HP UP IF NO MAX LIFE CHALLENGE ( reward for player avoiding hp up ) 
                                        if (player.livestats.ChallengeLevel && player.livestats.NextChallenge.challengetype == Summer_ChallengeType.NoHP && (int)PlayerLiveStats.GameMode == (int)GameType.Normal && CardData.GetCardInfo(cardcollection.heldcards[i].ThisCardType).cardclass == CardClass.HealthUp)
                                        {
                                        }
                                        else
                                        {
                                            int Total = cardcollection.heldcards[i].GetTotalOfThisCard();
                                            if (Total > 0)
                                            {
                                                // TotalCards must stay equal to the sum of
                                                // TotalOfThis across entries, or GetCard can fail to
                                                // find a card.
                                                this.TotalCards += Total;

                                                //-New means withhelpe cards
                                                this.carddrawentries.Add(new CardDrawEntry(cardcollection.heldcards[i], Total));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }


        }

        /// <summary>
        /// Return a card to deck type means held total doesnt matter 
        /// 
        /// All red cards in hand before type CHANGE
        /// </summary>
        /// <param name="cardtype"></param>
        /// <param name="LevelOfCard"></param>
        public void ReturnCardToDeck(CardType cardrturned, int LevelOfCard)
        {
            // With a forced deck the card is simply dropped, since that deck never shrinks.
            if (UsingEventDeck == false)
            {
                //-New streaight draw 
                if (straightdraw != null)
                {
                    straightdraw.ReturnCardToDeck(cardrturned, LevelOfCard);
                }
                else
                {
                    //-Return a card to deck AS X card  so the total of all HeldCards should work out
                    for (int i = 0; i < this.carddrawentries.Count; i++)
                    {
                        if (this.carddrawentries[i].CopyOfheldcard.ThisCardType == cardrturned)
                        {
                            // TotalCards is raised only when a matching entry is found, so the
                            // total stays right.
                            this.TotalCards++;
                            this.carddrawentries[i].ReturnCardToDeck(LevelOfCard);

                            //-FOUND and returned- done
                            return;
                        }
                    }

                    //-If we havent return this shoidl not have happenend 
                    throw new Exception("Failed To Return Card");
                }
            }
        }


        /// <summary>
        /// Call this to get the next card 
        /// 
        /// Removes a card of that type
        /// </summary>
        public DrawnCard GetnextCard(List<CardType> CardsInHand = null)
        {
            //-OVERRIDE EXTERNAL DECK IF TUTORIAL IS ONGOING 
            if (TutorialManager.ActiveTutorial != TutorialType.None)
            {
                //-First level dungeon tutorial
                if (TutorialManager.ActiveTutorial == TutorialType.BeatenFirstRoom)
                {
                    // CardCounter is kept outside this class, so the scripted first four cards go
                    // on across CardDraw objects until it is reset.
                    if(FirstLevelTutorial.CardCounter < 4)
                    {
                        switch (FirstLevelTutorial.CardCounter)
                        {
                            case 0:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    // GetCard draws at random if the wanted type has none left; in
                                    // the first tutorial only swords are in the deck.
                                    return GetCard(CardType.CommonDagger);
                                }
                            case 1:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonPotion);
                                }
                            case 2:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonSword);
                                }
                            case 3:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonAxe);
                                }

                        }
                    }
                }
                else if(TutorialManager.ActiveTutorial == TutorialType.IntroducingWeapons_New ||
                        TutorialManager.ActiveTutorial == TutorialType.CatchAPet_New)
                {
                    //-Done on start 
                    if (FirstLevelTutorial.CardCounter < 4)
                    {
                        switch (FirstLevelTutorial.CardCounter)
                        {
                            case 0:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonPotion);
                                }
                            case 1:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonNet);
                                }
                            case 2:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonAntidote);
                                }
                            case 3:
                                {
                                    FirstLevelTutorial.CardCounter++;
                                    return GetCard(CardType.CommonBow);
                                }
                            
                        }
                    } 
                }
            }
           


            //-External decks 
            if (UsingEventDeck == true && forceddeck != null)
            {
                // The forced deck is drawn with replacement: any entry can come up again.
                DrawnCard returner = new DrawnCard();

               // Limit to the Cards we drew
                int index = Game1.Rnd.Next(0, forceddeck.Count);

                returner.cardtype = forceddeck[index].cardtype;
                returner.Level = forceddeck[index].level;

                return returner;
            }


            // Without a hand, or with the straight draw, no duplicate check is done.
            if(CardsInHand == null || DebugFlags.UseNewDrawLogic == true)
            {
                return GetCard();
            }
            else
            {
                int DoNoUntilFalse = 0;



                bool IsUnique = false;
                while (IsUnique == false)
                {
                    DoNoUntilFalse++;

                    DrawnCard drawnCard = GetCard();


                    // Up to 249 tries a card already in hand goes back to the deck and another is
                    // drawn; after that a duplicate is accepted.
                    if (CardsInHand.Contains(drawnCard.cardtype) &&
                        DoNoUntilFalse < 250)
                    {
                        //-Return to deck
                        this.ReturnCardToDeck(drawnCard.cardtype, drawnCard.Level);
                    }
                    else
                    {


                        //-Done
                        return drawnCard;
                    }

                    //-Sanity check
                    if (DoNoUntilFalse > 300)
                    {
                        // Unreachable in practice, as the 250th draw always returns.
                        throw new Exception("OH NO - Gmemode:" + PlayerLiveStats.GameMode.ToString() +
                                            " is tracker? " + PlayerLiveStats.IsDoingTracker.ToString() +
                                            "Tutorial:" + TutorialManager.ActiveTutorial.ToString());
                    }
                }

                return null;
            }


        }

        /// <summary>
        /// Call this to get a card of X type 
        /// </summary>
        /// <param name="TryAndGetThis"></param>
        /// <returns></returns>
        private DrawnCard GetCard(CardType TryAndGetThis = CardType.Count)
        {

            //-New straight draw 
            if (this.straightdraw != null)
            {
                 // The straight draw also handles the requested type.
                 return this.straightdraw.GetNextCard(TryAndGetThis);

            }


            //-Go through each card type
            //-Do we have this card 
            if (TryAndGetThis != CardType.Count)
            {
                // A requested type is taken when its entry still has cards; otherwise a random
                // draw follows.
                for (int i = 0; i < this.carddrawentries.Count; i++)
                {
                    if (this.carddrawentries[i].CopyOfheldcard.ThisCardType == TryAndGetThis)
                    {
                        if (this.carddrawentries[i].TotalOfThis > 0)
                        {
                            this.TotalCards--;

                            return this.carddrawentries[i].GetDrawnCard();
                        }
                    }
                }
            }


            //-Draw a card
            int DrawCard = Game1.Rnd.Next(0, this.TotalCards);
            DrawCard++;

            for (int i = 0; i < this.carddrawentries.Count; i++)
            {
                DrawCard -= this.carddrawentries[i].TotalOfThis;

                if (DrawCard <= 0)
                {
                    if (this.carddrawentries[i].TotalOfThis > 0)
                    {
                        this.TotalCards--;

                        return this.carddrawentries[i].GetDrawnCard();
                    }
                }
            }


            // Reached only when TotalCards is out of step with the entries, for example when it is
            // zero.
            throw new Exception("FAILED TO RETURN A CARD!");
        }

    }
}
