/*
 * Manages the player's four-card hand and a second way of drawing cards. DeckManager fills four
 * slots from a CardDraw, and when a card is shuffled away it hands that card back to the CardDraw
 * before drawing a replacement. Held_Card pairs a card type and level with its CardInfo and builds
 * attack values from them, halving damage on request except for support classes. StraightDraw
 * keeps its own list of (type, level) entries and draws from it at random. It tracks which entries
 * are out in hand so they are not drawn twice, and AddCard must run before the first draw.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.PlayerDir.Deck;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.Deck
{
    class DeckManager
    {
        public Held_Card[] cards;
        PlayerDir.Deck.CardDraw carddraw;
        public DeckManager(PlayerDir.Deck.CardCollection cardcollection, bool BlockNets,  Player player)
        {
            carddraw = new PlayerDir.Deck.CardDraw(cardcollection, BlockNets,player);

            // The hand has four slots, and each is filled straight away, with null passed as the
            // hand list.
            cards = new Held_Card[4];
            for (int handslot = 0; handslot < cards.Length; handslot++)
            {
                cards[handslot] = new Held_Card(carddraw.GetnextCard(null));
            }
        }

        public void ShuffleThisCard(int CardIndex, List<CardType> CardsInHand = null)
        {
            // The old card is returned first, so the replacement is drawn while that card is
            // already back in CardDraw.
            carddraw.ReturnCardToDeck(cards[CardIndex].cardtype, cards[CardIndex].LVL);
            cards[CardIndex] = new Held_Card(carddraw.GetnextCard(CardsInHand));
        }
    }

    internal class EVDeckEntry
    {
        public CardType cardtype;
        public int level;
    }



    class Held_Card
    {
        public CardInfo cardinfo;
        public int LVL;
        public CardType cardtype;
        public bool HasBeenPlayed;
        public Held_Card(PlayerDir.Deck.DrawnCard drawncard)
        {
            cardtype = drawncard.cardtype;
            LVL = drawncard.Level;
            cardinfo = CardData.GetCardInfo(drawncard.cardtype);
        }
        public Held_Card(CardType _cardtype, int _LVL)
        {
            cardtype = _cardtype;
            LVL = _LVL;
            cardinfo = CardData.GetCardInfo(cardtype);
        }

        public GamePlay.MapStatus.AttackValues GetAttackData(bool DivideDamageInHalf = false)
        {
            // Healing, trap, net, XP, shield and energy cards keep their full values even when
            // halving is asked for.
            if (DivideDamageInHalf)
            {
                switch (CardData.GetCardInfo(cardtype).cardclass)
                {
                    case CardClass.HealthUp:
                    case CardClass.Trap:
                    case CardClass.Net:
                    case CardClass.XP:
                    case CardClass.AbsorbShield:
                    case CardClass.Shield:
                    case CardClass.Energy:
                        
                        DivideDamageInHalf = false;
                        break;
                }
            }


            if (DivideDamageInHalf)
            {
                // Halving works on a new CardInfo, so this card's own cardinfo keeps its full
                // damage; values round up, so Damage 7 becomes 4 and Damage 1 stays 1.
                CardInfo c = new CardInfo(cardinfo);
                c.Damage = (int)System.Math.Ceiling(c.Damage * 0.5f);
                
                c.DamageMax = (int)System.Math.Ceiling(c.DamageMax * 0.5f);
                return new MapStatus.AttackValues(c, LVL);
            }
            return new GamePlay.MapStatus.AttackValues(cardinfo, LVL);
        }
    }

    /// <summary>
    /// Draws from a fixed pool holding one entry per copy of each card at each level, in random
    /// order; CardIndexes is the pile still to be drawn, and CardIndexesStillInHand lists entries
    /// that were drawn and not yet returned.
    /// </summary>
    class StraightDraw
    {
        private List<int> CardIndexes;
        List<int> CardIndexesStillInHand;
        /// <summary>
        /// Each entry stores the card type as X and the level as Y.
        /// </summary>
        List<GalvoVio.Vector2Int> cards;
        int[] CardsAtLevels;
        public StraightDraw()
        {
            CardIndexes = new List<int>();
            cards = new List<GalvoVio.Vector2Int>();
            CardIndexesStillInHand = new List<int>();
        }

        public void AddCard(HeldCard heldcards)
        {
            // Example: TotalCardsAndLevels of {2, 0, 1} adds two entries at level 0 and one entry
            // at level 2 for this card type.
            for (int j = 0; j < heldcards.TotalCardsAndLevels.Length; j++)
            {
                for (int i = 0; i < heldcards.TotalCardsAndLevels[j]; i++)
                {
                    cards.Add(new GalvoVio.Vector2Int((int)heldcards.ThisCardType, j));
                }
            }
        }

        /// <summary>
        /// Removes a single matching hand entry, the last one found. The entry does not go back
        /// into CardIndexes, so it can only be drawn again after Create refills the pile.
        /// </summary>
        public void ReturnCardToDeck(CardType cardrturned, int LevelOfCard)
        {
            for (int q = CardIndexesStillInHand.Count - 1; q > -1; q--)
            {
                if (cards[CardIndexesStillInHand[q]].X == (int)cardrturned && cards[CardIndexesStillInHand[q]].Y == LevelOfCard)
                {
                    CardIndexesStillInHand.RemoveAt(q);
                    break;
                }
            }
        }

        /// <summary>
        /// Refills the pile with every entry, including those still in hand; the retry loop in
        /// GetCard stops those from being drawn twice.
        /// </summary>
        void Create()
        {
            CardIndexes = new List<int>();
            CardsAtLevels = new int[82];

            for (int i =0; i < cards.Count; i ++)
            {
                CardIndexes.Add(i);
            }
        }

        public DecksAndDungeons.PlayerDir.Deck.DrawnCard GetNextCard(CardType TryAndGetThis = CardType.Count)
        {
            // An empty pile, which includes the very first draw, is refilled before drawing.
            if (CardIndexes.Count > 0)
            {
                return GetCard(TryAndGetThis);
            }
            else
            {
                Create();
                return  GetCard(TryAndGetThis);
            }
        }

        DecksAndDungeons.PlayerDir.Deck.DrawnCard GetCard(CardType TryAndGetThis = CardType.Count)
        {
            bool CanContinue = false;
            int index = -1;

            
            // The pile can only consist entirely of held entries when it is no larger than the
            // hand, so the full check runs only in that case.
            if (CardIndexes.Count <= CardIndexesStillInHand.Count)
            {//if true this means that our entire deck is currently in player hand, so we reload the deck here.
                bool PlayersHandContainsAllCardsinDeck = true;
                for (int i = 0; i < CardIndexes.Count; i++)
                {
                    bool FoundMatch = false;
                    for (int j = 0; j < CardIndexesStillInHand.Count; j++)
                    {
                        if (CardIndexesStillInHand[j] == CardIndexes[i])
                        {
                            FoundMatch = true;
                        }
                    }
                    if (!FoundMatch)
                    {
                        PlayersHandContainsAllCardsinDeck = false;
                    }
                }
                if (PlayersHandContainsAllCardsinDeck)
                {
                    Create();
                }
            }

            while (!CanContinue)
            {
                // Picks a random position in the pile, and picks again while that position names
                // an entry still in hand.
                index = Game1.Rnd.Next(0, CardIndexes.Count);

                // CardType.Count means no preference. Otherwise the first pile entry of the wanted
                // type that is not in hand replaces the random pick; if there is none, the random
                // pick stands.
                if (TryAndGetThis != CardType.Count)
                {
                    for (int i = 0; i < CardIndexes.Count; i++)
                    {
                        if (cards[CardIndexes[i]].X == (int)TryAndGetThis && !CardIndexesStillInHand.Contains(CardIndexes[i]))
                        {
                            index = i;
                            break;
                        }
                    }
                }

                CanContinue = true;
                for (int i = 0; i < CardIndexesStillInHand.Count; i++)
                {
                    if (CardIndexesStillInHand[i] == CardIndexes[index])
                    {
                        CanContinue = false;
                    }
                }
            }

            var temp = new DecksAndDungeons.PlayerDir.Deck.DrawnCard();
            temp.cardtype = (CardType)(int)cards[CardIndexes[index]].X;
            temp.Level = (int)cards[CardIndexes[index]].Y;

            // Marks the entry as held and takes it out of the pile, so it can only be drawn again
            // after it is returned and the pile is refilled.
            CardIndexesStillInHand.Add(CardIndexes[index]);
            CardIndexes.RemoveAt(index);

            return temp;
        }
    }
}
