/*
 * Wraps a TextButton that can show a small icon on the left side of the button and fades in after
 * FadeIn. The icon is created only when player.stats.ADisab() is false and the build is not
 * premium PC; in that case the label gets two leading spaces to leave room for it. Update returns
 * the wrapped button's activation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.GenericUI
{
    class WatchAdvertButton
    {
        public Vector2 Location;
        public TextButton button;
        GameObject PlayFrame;

        float AlphaMultiplier;
        float FrameOffset;

        public WatchAdvertButton(string TEXT,Player player,float Legth = 200f)
        {
            // Places the icon 25 units inside the left edge. For example, a 200 length puts it at
            // x -75 from the centre.
            FrameOffset = (Legth / 2) - 25;

            if (player.stats.ADisab()||DebugFlags.IsPremiumPCVersion)
            {
                button = new TextButton(TEXT,Legth);
            }
            else
            {
                button = new TextButton("  "+TEXT, Legth);

                PlayFrame = new GameObject();
                PlayFrame.DrawRect = new Rectangle(273, 183, 13, 13);
                PlayFrame.SetDrawOriginToCentre();
            }

            AlphaMultiplier = 1f;
        }

        public void SetFree()
        {
            // Removes the icon; the label keeps its leading spaces.
            PlayFrame = null;
        }
        public void FadeIn()
        {
            AlphaMultiplier = 0f;
        }

        public bool UpdateWatchAdvertButton(Vector2 Offset, Player player, float DeltaTime)
        {
            if (AlphaMultiplier < 1f)
            {
                // Alpha rises by 2 per second and is clamped at 1, so a fade from 0 takes half a
                // second.
                AlphaMultiplier += DeltaTime * 2;
                if (AlphaMultiplier > 1f)
                {
                    AlphaMultiplier = 1f;
                }
            }

            Offset += Location;
           return  button.UpdateTextButton(player, Offset, DeltaTime);            
        }

        public void DrawWatchAdvertButton(Vector2 Offset,SpriteBatch drawwiththis)
        {
            Offset += Location;
            button.DrawTextButton(Offset, drawwiththis,AlphaMultiplier);

            if (PlayFrame != null)
            {
                // The icon's scale, position, colour and alpha are reapplied on every draw so they
                // follow the current fade.
                PlayFrame.scale = 2;
                PlayFrame.vLocation.X = -FrameOffset;
                PlayFrame.SetAllColours(0, 0, 0);
                PlayFrame.fAlpha = AlphaMultiplier;
                PlayFrame.Draw(drawwiththis, AssetContainer.SpriteSheet, Offset);
            }
        }
    }
}
