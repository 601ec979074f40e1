/*
 * Holds no state; its constructor, update and draw methods do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Input;


namespace DecksAndDungeons.DailyProgress
{
    class DailyEntry
    {
        public DailyEntry()
        {

        }
        public void UpdateDailyEntry()
        {

        }
        public void DrawDailyEntry()
        {
        }
    }
}
