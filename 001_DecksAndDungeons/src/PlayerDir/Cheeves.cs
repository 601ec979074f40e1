/*
 * An empty class with a parameterless constructor; it holds no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using GalvoVio.Localization;



using GalvoVio;
using Spring.Data;

namespace DecksAndDungeons.PlayerDir
{
    class Cheeves
    {
        public Cheeves()
        {
        }
    }

}
