/*
 * Three den sizes, from Small at 0 to Large at 2, with Count at 3.
 */
namespace DecksAndDungeons.PlayerDir.Tracker
{
    internal enum DenSize { Small, Medium, Large, Count }

}
