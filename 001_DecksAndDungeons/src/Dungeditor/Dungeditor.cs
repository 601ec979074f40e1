/*
 * Defines a dungeon editor type with a constructor and separate update and draw methods, none of
 * which reads input, holds state or renders anything.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
 

namespace DecksAndDungeons.Dungeditor
{    
    /// <summary>
    /// Used for creating a new dungeon
    /// </summary>
    class Dungeditor
    {        

        public Dungeditor()
        {
        }

        /// <summary>
        /// With no fields or statements, this and DrawDungeditor can be called in any order without
        /// effect.
        /// </summary>
        public void UpdateDungeditor()
        {
        }

		
        public void DrawDungeditor()
        {

        }
    }
}
