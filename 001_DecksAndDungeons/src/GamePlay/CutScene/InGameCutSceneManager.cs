/*
 * Declares a cut-scene manager whose constructor, update and draw methods have empty bodies, so
 * calling any of them has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.GamePlay.CutScene
{
    class InGameCutSceneManager
    {
        public InGameCutSceneManager()
        {

        }

        public void UpdateCutSceneManager()
        {

        }

        public void DrawCutSceneManager()
        {

        }
    }
}
