/*
 * Lists the topics the info character can explain, eleven in all, numbered from 0 for ThreatLevel
 * to 10 for ChallengModifier.
 */
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.HUD;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
using DecksAndDungeons.Utils;
using DecksAndDungeons.MonstersKills;
using DecksAndDungeons.Overworld.ShortCuts;
using DecksAndDungeons.PlayerDir.BP;
namespace DecksAndDungeons.GamePlay.Information.InfoGuy
{
        /// <summary>
        /// There is no Count sentinel, so Enum.GetValues is the way to get all eleven members.
        /// </summary>
        internal enum InfoManInfoType { ThreatLevel, XP,Reputation,MonsterStorage,BreedNoMonster,CaptureRoundOne,BossBattle, CaptureRoundBlocked, DropRates,ShuffleButton,ChallengModifier}

}
