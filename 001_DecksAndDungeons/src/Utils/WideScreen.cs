/*
 * Holds static fields for a bar position, a bar scale and two flags, but both public static
 * methods have empty bodies and neither reads nor writes any of them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Utils
{
    class WideScreen
    {
        static Vector2 BArDrawPos;
        static Vector2 BarVSCale;
        static bool WasSet;
        static bool IsHorizontal;

        static public void UpdateOnSettingSCreenRes(GraphicsDevice graphics)
        {
           
        }




        static public void DrawWideSCreen()
        {
   
        }
    }
}
