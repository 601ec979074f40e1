using SpringGame;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Monsters;
using DecksAndDungeons.StateMechine;
using DecksAndDungeons.GamePlay.Monsters.Attack;
using DecksAndDungeons.GamePlay.Hero;
using DecksAndDungeons.GamePlay.Hero.CharacterStats;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.GamePlay.Hero.CombatLock;
using DecksAndDungeons.GamePlay.Environment.FireMess;
namespace DecksAndDungeons.GamePlay.StatusEffect
{
        /// <summary>
        /// Main elemental status on a unit. None is zero, the default, meaning no status.
        /// </summary>
        internal enum MainStatus { None,Mould,Fire,Ice}
}
