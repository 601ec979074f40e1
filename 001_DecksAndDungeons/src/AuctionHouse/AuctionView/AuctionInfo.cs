/*
 * Pairs a card type with a level as two public fields on a plain data class.
 */
using DecksAndDungeons.Cards;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.AuctionHouse.AuctionView
{
    class AuctionInfo
    {
        public CardType cardtype;
        public int Level;

    }
}
