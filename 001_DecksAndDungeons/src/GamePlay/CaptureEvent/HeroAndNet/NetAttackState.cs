/*
 * Holds the net attack's three states, with Waiting as the default value 0.
 */
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DecksAndDungeons.GamePlay.CaptureEvent.HeroAndNet
{
        internal enum NetAttackState {Waiting,SwingingNetToCatch,SwingingNetToMiss }
}
