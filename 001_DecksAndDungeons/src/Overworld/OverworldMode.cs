/*
 * Overworld view modes; MainView, with value 0, is the default, and Count is 7, one past
 * TrackerView at 6.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.Overworld
{
        internal enum OverworldMode{MainView,SwitchTreeToMonsterPen,HomeCollectionView,CardShop,AuctionHouse,MonsterCaught,TrackerView,Count }
}
