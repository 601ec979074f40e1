/*
 * Declares a class with only a parameterless constructor that does nothing, so an instance carries
 * no state or behaviour.
 */
using DecksAndDungeons.Audio;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.RealTimeController.Collision;
using DecksAndDungeons.Overworld.RealTimeController.TownPeople;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Localization;

namespace DecksAndDungeons.AuctionHouse
{
    class AuctionShopKeeperText
    {
        public AuctionShopKeeperText()
        {
        }
    }
}
