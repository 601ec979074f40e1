/*
 * Range shape identifiers numbered 0 to 14, with Count equal to 15.
 */
namespace DecksAndDungeons.Cards
{
    enum RangeType
    {
		Self,
		Facing,
		SidewaysPair,
		Cross,
		FullSurround,
		FrontAndSides3Point,
		FrontAndSides5Point,
		Behind,
		CrossMidHole,
		RoudedBoxExclSelf,
		BoxExcludingSelf,
		FacingColumn,
		DiagonalCross,
		Triangle,
		SelfTeam,
		Count
    }
}
