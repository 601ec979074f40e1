using Microsoft.Xna.Framework.Graphics;
using SpringGame;
using DecksAndDungeons.ScreenManagers;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils.Animation_Code;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Overworld.PopUp
{
        /// <summary>
        /// Special pop-up kinds. Count is last and equals 6.
        /// </summary>
        internal enum SpecialPopUpType { AdvertsForCards,AdvertsForQuantonium,DisableAdverts,Subscribe,TimeLimitedSpecialOffer,RateOurGame,Count}
}
