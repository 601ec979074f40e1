/*
 * Room kinds; Count is 5, so Challenge, declared after it, takes 6 and lies outside 0 to Count-1.
 */
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Projectiles;
namespace DecksAndDungeons.GamePlay.MapScreen.RLayout
{
        internal enum RoomSpecialType {Normal,Boss,Exit,Shop,Revive,Count ,Challenge }
}
