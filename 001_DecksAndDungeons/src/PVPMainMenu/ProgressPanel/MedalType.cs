/*
 * Medal ranks; Count is 5, so Unranked, declared after it, is 6 and lies outside 0 to 4.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Utils;
namespace DecksAndDungeons.PVPMainMenu.ProgressPanel
{
        internal enum MedalType { Bronze,Silver,Gold,Platinum,Enlightened,Count,Unranked}
}
