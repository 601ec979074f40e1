/*
 * Constructor, update and draw all have empty bodies, so calling them changes no state and draws
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Results.RogueSummary
{
    class RoguePanel
    {
        public RoguePanel()
        { }


        public void UpdateRoguePanel()
        { }

        public void DrawRoguePanel()
        { }
    }
}
