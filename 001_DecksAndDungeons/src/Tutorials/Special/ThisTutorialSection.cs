using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Tutorials.Special
{
        /// <summary>
        /// Sections of the special tutorial, in teaching order.
        /// </summary>
        internal enum ThisTutorialSection {TeachBow,TeachAxe,TeachCommonDagger,TeachCommonSpear,TeachCatching }
}
