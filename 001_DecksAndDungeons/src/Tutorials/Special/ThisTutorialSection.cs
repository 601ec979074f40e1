using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Tutorials.Special
{
        /// <summary>
        /// Sections of the special tutorial, in teaching order; the room layouts also ask for a
        /// Start and a TeachAbility section, which the lesson never sets.
        /// </summary>
        internal enum ThisTutorialSection {TeachBow,TeachAxe,TeachCommonDagger,TeachCommonSpear,TeachCatching,Start,TeachAbility }
}
