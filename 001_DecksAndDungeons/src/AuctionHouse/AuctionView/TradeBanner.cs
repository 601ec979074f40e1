/*
 * Trade banner type whose constructor, update method and draw method all have empty bodies, so it
 * holds no state and draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;
namespace DecksAndDungeons.AuctionHouse.AuctionView
{
    class TradeBanner
    {
        public TradeBanner()
        {

        }


        public void UpdateTradeBanner()
        {
        }

        public void DrawTradeBanner()
        {
            
        }
    }
}
