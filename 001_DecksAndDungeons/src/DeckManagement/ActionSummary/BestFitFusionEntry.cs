/*
 * Holds one fusion candidate's levels and two flags; the card level is always one above the array
 * level it is built from.
 */
using DecksAndDungeons.Cards;
using GalvoVio.Localization;

namespace DecksAndDungeons.DeckManagement.ActionSummary
{
    class BestFitFusionEntry
    {
        public int CardArrayLevel;
        public int CardLevel;
        public bool USED;
        public bool IsA_NewCard;
        public BestFitFusionEntry
            (int _CardLevel)
        {
            CardArrayLevel = _CardLevel;

            // For example, an array level of 2 gives a card level of 3.
            CardLevel = _CardLevel + 1;
        }

    }
}
