/*
 * Eight PVP main-menu buttons, from FindBattle at 0 to HallOfHeroes at 7, with Count at 8.
 */
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework;
using DecksAndDungeons.MonstersKills;
namespace DecksAndDungeons.PVPMainMenu.MainView
{
        internal enum MainPVPModeBTNS { FindBattle, ViewDefence, BattleRecords, Leaderboards, Rewards,ClaimRewards,ProfilePicture,HallOfHeroes,Count}
}
