using SpringGame;
using DecksAndDungeons.StateMechine;
using DecksAndDungeons.GamePlay.Monsters;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.PopUp;
using DecksAndDungeons.CardEngine_Classes;
using DecksAndDungeons.ScreenManagers;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Characters;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GamePlay.MapScreen.DMonsters;
using DecksAndDungeons.GamePlay.Event;
using DecksAndDungeons.GamePlay.DChallenge;
using DecksAndDungeons.GamePlay.MapScreen.MapBits;
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
        /// <summary>
        /// Area pattern hit by an explosion.
        /// </summary>
        internal enum ExplosionShape { PlusAndX,Box}
}
