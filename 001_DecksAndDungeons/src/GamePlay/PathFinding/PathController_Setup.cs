using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
using DecksAndDungeons.GamePlay.Dungeon.Conponents;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
namespace DecksAndDungeons.GamePlay.PathFinding
{
}
