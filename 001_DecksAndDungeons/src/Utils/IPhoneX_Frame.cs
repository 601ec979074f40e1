/*
 * Sets up a game object sized to a fixed 2437 by 1127 frame. It computes per-axis factors that map
 * the frame onto a 768 by 1024 area, about 0.315 and 0.909. When the notch is on the right, the
 * draw origin moves to the top-right corner and a flip factor of -1 is stored.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DecksAndDungeons;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Spring.Comms;
using Microsoft.Xna.Framework.Content;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Cards;
using DecksAndDungeons.Characters;

namespace DecksAndDungeons.Utils
{
    class IPhoneX_Frame : GalvoVio.GameObject
    {
        float FlipScale = 1;
        Vector2 VSCale;
        public IPhoneX_Frame()
        {
            DrawRect = new Rectangle(0, 0, 2437, 1127);

            VSCale.X = 768f / DrawRect.Width;
            VSCale.Y = 1024f / DrawRect.Height;

            if (GameFlags.IsNotchRight)
            {
                SetDrawOriginToPoint(DrawOriginPosition.TopRight);

                FlipScale = -1;
            }
        }

        public void DrawIPhoneX_Frame()
        {

        }
    }

}
