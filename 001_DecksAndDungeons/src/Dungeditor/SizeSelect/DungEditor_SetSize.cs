/*
 * Provides a constructor plus per-frame update and draw methods, all with empty bodies, so
 * constructing an instance or calling either method has no effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.MapStatus;
using DecksAndDungeons.GamePlay.MapScreen;
using DecksAndDungeons.GamePlay.Items;

namespace DecksAndDungeons.Dungeditor.SizeSelect
{
    class DungEditor_SetSize
    {
        public DungEditor_SetSize()
        {

        }

        public void UpdateDungEditor_SetSize()
        {

        }

        public void DrawDungEditor_SetSize()
        {

        }
    }
}
