/*
 * The main status effect on a unit; None, with value 0, is the default.
 */
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace DecksAndDungeons.GamePlay.StatusEffect
{
        internal enum MainStatus { None,Mould,Fire,Ice}
}
