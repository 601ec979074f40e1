/*
 * Animated button drawn from the SocialUI sheet that tracks mouse hover for highlighting and
 * reports a click when a released tap lands inside its scaled bounds.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.DEMOComplete
{
    class DiscordButton : AnimatedGameObject
    {
        public bool MouseOver;
        public DiscordButton() :base()
        {
            DrawRect = new Rectangle(0, 144, 67, 70);
            SetDrawOriginToCentre();

            SetUpSimpleAnimation(5, 0.2f);
            scale = RenderMath.GetPixelSizeBestMatch(1f);
        }

        public bool UpdateDiscordButton(float DeltaTime, Player player)
        {
            UpdateAnimation(DeltaTime);
            MouseOver = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MouseStatus.MousePosition);

            // A release X of 0 counts as no release this frame, so a tap at exactly x 0 is
            // ignored.
            return player.player.touchinput.ReleaseTapArray[0].X> 0 && MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);
        }

        public void DrawDiscordButton()
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.SocialUI, Vector2.Zero);

            // Hover draws the same frame a second time on the blend batch as a highlight over the
            // normal draw.
            if(MouseOver)
                Draw(AssetContainer.pointBlendBatch04, AssetContainer.SocialUI, Vector2.Zero);
        }
    }
}
