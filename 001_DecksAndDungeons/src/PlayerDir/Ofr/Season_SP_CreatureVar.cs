/*
 * Declares the time-limited offer's duration segments, with Count at 4, and its two price tiers,
 * with Count at 2.
 */
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.Hero;
namespace DecksAndDungeons.PlayerDir.Ofr
{
        internal enum TimeLimitOfferMyTimeLimitTimeSegment
        {
            Short, Medium, Long, Default, Count
        }
        internal enum TimeLimitOfferType { Cheap, Expensive, Count }


    
}
