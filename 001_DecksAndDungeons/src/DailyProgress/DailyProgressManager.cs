/*
 * Holds only a close button, which is updated with the player's input and drawn at zero offset and
 * scale 1.
 */
using DecksAndDungeons.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.DailyProgress
{
    class DailyProgressManager
    {
        CloseButton close;
        public DailyProgressManager()
        {
            close = new CloseButton();
        }
        public void UpdateDailyProgressManager(Player player, float DeltaTime)
        {
            close.UpdateCloseButton(Vector2.Zero, player);
        }

        public void DrawDailyProgressManager()
        {
            close.DrawCloseButton(Vector2.Zero, 1);
        }

    }
}
