/*
 * Views of the PVP main menu; Main, with value 0, is the default, and Count is 11. The numbering
 * differs from MainPVPModeBTNS: HallOfHeroes is 10 here and 7 there, so a button value does not
 * equal its view value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder;
using DecksAndDungeons.PVPMainMenu.ProgressPanel;
using DecksAndDungeons.PVPMainMenu.MainView;
using DecksAndDungeons.PVPMainMenu.LeaderBoards;
using DecksAndDungeons.PVPMainMenu.ViewArmy;
using DecksAndDungeons.PVPMainMenu.Rewards;
using DecksAndDungeons.PlayerDir;
namespace DecksAndDungeons.PVPMainMenu
{
        internal enum PVPViewState { Main,BattlHunt,ViewArmy,LeaderBoard,CutSceneThing,BuildDungeon,ViewRewards,ClaimRewards,BattleRecords,ProfilePicture,HallOfHeroes,Count }
}
