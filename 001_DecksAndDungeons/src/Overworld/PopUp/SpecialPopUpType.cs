/*
 * Six special pop-up kinds, values 0 to 5, ended by Count at 6.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Overworld.PopUp
{
        internal enum SpecialPopUpType { AdvertsForCards,AdvertsForQuantonium,DisableAdverts,Subscribe,TimeLimitedSpecialOffer,RateOurGame,Count}
}
