/*
 * Advert slots; Count is 6, which covers the three Empty members at 3 to 5.
 */
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using SpringAdvert;


namespace DecksAndDungeons.PlayerDir
{
        internal enum AdvertLocation { ShuffleCards,DailyCardPack,RetryGame,Empty,Empty2,Empty3, Count }
}
