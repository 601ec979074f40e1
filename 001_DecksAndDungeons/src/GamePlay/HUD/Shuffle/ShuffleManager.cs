/*
 * Holds only an empty constructor, update and draw method, with no state, so calling any of them
 * does nothing.
 */
using DecksAndDungeons.GamePlay.Deck;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GamePlay.HUD.Shuffle
{
    class ShuffleManager
    {
        public ShuffleManager()
        {
        }

        public void UpdateShuffleManager()
        {
        }

        public void DrawShuffleManager()
        {

        }
    }
}
