/*
 * Pairs a resulting card level with a card count, both fixed when constructed.
 */
namespace DecksAndDungeons.DeckManagement.ActionSummary
{
    class FusionResult
    {
        public int NewLevel;
        public int NewCardCount;
        public FusionResult(int _NewLevel, int _NewCardCount)
        {
            NewLevel = _NewLevel;
            NewCardCount = _NewCardCount;
        }
    }
}
