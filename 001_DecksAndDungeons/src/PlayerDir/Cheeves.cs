using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using DecksAndDungeons.Characters;
using DecksAndDungeons.Abilities;
using GalvoVio.Localization;

using StatsAndAnalytics;
using IO_Utilities;

using Spring.IAP;
using RemoteContent_Helper;

using GalvoVio;
using Spring.Data;

namespace DecksAndDungeons.PlayerDir
{
    /// <summary>
    /// Holds no state, and its constructor does nothing.
    /// </summary>
    class Cheeves
    {
        public Cheeves()
        {
        }
    }

}
