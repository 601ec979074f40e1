/*
 * Auction info manager with an empty constructor and no fields or other members, so creating it
 * has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

namespace DecksAndDungeons.AuctionHouse.AuctionView.CompView.AuctionInfo
{
    class AuctionInfoManager
    {
        public AuctionInfoManager()
        {

        }
    }
}
