/*
 * Lists the ways a ranged attack's target location can be picked, from no choice through four-way,
 * grid, hero-and-pet and self selection.
 */
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.HUD.CHaracterHUD;
using DecksAndDungeons.PathFinding;
using DecksAndDungeons.Overworld.PopUp;
using Microsoft.Xna.Framework.Audio;
using DecksAndDungeons.Overworld;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
using DecksAndDungeons.GamePlay.Dungeon.Conponents;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Items;
using DecksAndDungeons.GamePlay.PathFinding;
using DecksAndDungeons.GamePlay.Hero;
namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
        /// <summary>
        /// NoOptions is 0 and therefore the default; Count is 5, one past Self at 4.
        /// </summary>
        internal enum RangeLocationSelectionType { NoOptions,FourDirectional,GridNavigate,HeroAndPet,Self,Count  }
}
