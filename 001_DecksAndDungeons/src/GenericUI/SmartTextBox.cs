/*
 * Wraps one SimpleTextBox built from the first string with fixed settings and forwards each update
 * and draw call to it; drawing passes a zero offset, so placement depends on the inner box.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

using System.Collections.Generic;

namespace DecksAndDungeons.GenericUI {
    class SmartTextBox
    {
        SimpleTextBox simpletextbox;
        private List<string> textoptions;

        public SmartTextBox(string FirstString)
        {
            textoptions = new List<string>();
            simpletextbox = new SimpleTextBox(FirstString, 800, true, 3f, true);


        }

        public void UpdateSmartTextBox(float DeltaTime, Player player)
        {
            simpletextbox.UpdateSimpleTextBox(DeltaTime, player);
        }

        public void DrawSmartTextBox()
        {
            simpletextbox.DrawSimpleTextBox(Vector2.Zero);
        }
    }


}
