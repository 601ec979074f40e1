/*
 * Lists three summary kinds, numbered 0 to 2 in declaration order.
 */
namespace DecksAndDungeons.FailScreen
{
        internal enum SummaryType { FuseCards, GetNewCards, CatchAndFuse } 
}
