/*
 * Sell and Merge action kinds, 0 and 1; Count equals 2.
 */
namespace DecksAndDungeons.DeckManagement.ActionSummary
{
	enum SellCollapseEventType
	{
		Sell,
		Merge,
		Count
	}
}
