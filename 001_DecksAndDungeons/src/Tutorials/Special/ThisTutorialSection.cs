using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Tutorials.Special
{
        /// <summary>
        /// Sections of the special tutorial, in teaching order. The room layouts and sizes ask for
        /// the bow section, the one after the axe, as Start and TeachAbility.
        /// </summary>
        internal enum ThisTutorialSection {TeachBow,TeachAxe,TeachCommonDagger,TeachCommonSpear,TeachCatching,Start = TeachBow,TeachAbility = TeachBow }
}
