/*
 * Lists ten special room kinds, from Normal at 0 to PrisonerLevel at 9, with no Count member;
 * Normal is the default.
 */
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Dungeon.Conponents;
using DecksAndDungeons.MonstersKills;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PlayerDir.BP;


namespace DecksAndDungeons.GamePlay
{
        internal enum SPECIALROOMTYPE { Normal, Treasure, ChallengeRoom, Shop, LinkGate, DeadMansChoice,BossIntro, RideLiftOutOfLevel,RespawnPetManager,PrisonerLevel }

}
