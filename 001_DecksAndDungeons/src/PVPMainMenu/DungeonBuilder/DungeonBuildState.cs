using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.IBuild;
using SpringGame;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.StateMechine;
using DecksAndDungeons.PVPMainMenu.MonsterList;
using Microsoft.Xna.Framework;
using DecksAndDungeons.CardEngine_Classes;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.IBuild.InfoMan;
using DecksAndDungeons.PVPMainMenu.DungeonBuilder.IBuild.MapTiles;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.PlayerDir;
using DataBinding;
using DecksAndDungeons.DataBinding;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder
{
        /// <summary>
        /// Steps of the PVP dungeon builder. Count is last and equals 4.
        /// </summary>
        internal enum DungeonBuildState { Main,PickArmy,BuildRooms,Upload,Count}
}
