/*
 * Two debris speeds, with Normal as the default 0; COunt marks 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
namespace DecksAndDungeons.GamePlay.Particles.Components
{
        internal enum DebrisSpeed { Normal,Slow,COunt}
}
