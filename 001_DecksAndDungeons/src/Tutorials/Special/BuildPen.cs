/*
 * Declares a class whose constructor, UpdateBuildPen and DrawBuildPen all have empty bodies, so
 * creating one or calling either method changes no state and draws nothing.
 */
using Microsoft.Xna.Framework; 
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Microsoft.Xna.Framework.Input.Touch;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Cards;
using Microsoft.Xna.Framework.Content;
using GalvoVio.Text;
using Microsoft.Xna.Framework.Input;

namespace DecksAndDungeons.Tutorials.Special
{
    class BuildPen
    {






        public BuildPen()
        {

        }

        public void UpdateBuildPen()
        {
    
        }


        public void DrawBuildPen()
        {
           

        }

    }
}
