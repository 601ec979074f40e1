/*
 * Steps of the dungeon builder; Main is 0 and the default, and Count is 4, one past Upload at 3.
 */
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.DataBinding;
namespace DecksAndDungeons.PVPMainMenu.DungeonBuilder
{
        internal enum DungeonBuildState { Main,PickArmy,BuildRooms,Upload,Count}
}
