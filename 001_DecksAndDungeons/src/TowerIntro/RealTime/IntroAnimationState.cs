/*
 * Stages of the tower intro animation, with None at 0 as the default and no Count member; values
 * run from 0 to 3.
 */
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Utils;
using DecksAndDungeons.GamePlay.Particles;
using DecksAndDungeons.GamePlay.Hero;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.Tutorials;

namespace DecksAndDungeons.TowerIntro.RealTime
{
        internal enum IntroAnimationState
        {
            None,WalkingToObelisk,SteppingBack,TeleportingAwayFromOldMan
        }

}
