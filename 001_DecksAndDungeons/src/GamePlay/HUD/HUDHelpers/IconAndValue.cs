/*
 * Holds an empty constructor, update and draw, and has no state; calling any of them has no
 * effect.
 */
using GalvoVio;
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GamePlay.HUD.HUDHelpers
{
    class IconAndValue
    {
        public IconAndValue()
        {

        }
        public void UpdateIconAndValue()
        {

        }

        public void DrawIconAndValue()
        {
        }
    }
}
