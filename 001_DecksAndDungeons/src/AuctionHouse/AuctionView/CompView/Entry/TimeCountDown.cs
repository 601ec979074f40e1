/*
 * Countdown type whose constructor, update method and draw method all have empty bodies; it keeps
 * no state and draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalvoVio;

namespace DecksAndDungeons.AuctionHouse.AuctionView.CompView.Entry
{
    class TimeCountDown
    {
        public TimeCountDown()
        {

        }


        public void UpdateTimeCountDown()
        {

        }

        public void DrawTimeCountDown()
        {

        }
    }
}
