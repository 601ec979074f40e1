/*
 * Lists dungeon component kinds: one member, MonsterPen at 0, with Count at 1 marking the end of
 * the list.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Projectiles;
using DecksAndDungeons.GamePlay.MapScreen.RLayout;
using DecksAndDungeons.Utils;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
namespace DecksAndDungeons.GamePlay.Dungeon.Conponents
{
        internal enum ComponentType { MonsterPen,Count }
}
