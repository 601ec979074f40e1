using SpringGame;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.StateMechine;
using DecksAndDungeons.Utils;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.Overworld.DungeonCards;
using DecksAndDungeons.StateMechine.State.OverWorldStates;
using DecksAndDungeons.Overworld.TowerSelector;
using DecksAndDungeons.Utils.Animation_Code;
using DecksAndDungeons.ScreenManagers;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.BattlePass;
namespace DecksAndDungeons.Overworld
{
        /// <summary>
        /// Overworld view modes. Count is last and equals the number of modes.
        /// </summary>
        internal enum OverworldMode{MainView,SwitchTreeToMonsterPen,HomeCollectionView,CardShop,AuctionHouse,MonsterCaught,TrackerView,Count }
}
