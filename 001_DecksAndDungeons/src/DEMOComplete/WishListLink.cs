/*
 * Link button cut from the CardSheet, using the same hit test as DiscordButton: hover follows the
 * mouse position and a click needs a released tap inside its scaled bounds.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Input;

namespace DecksAndDungeons.DEMOComplete
{
    class WishListLink : AnimatedGameObject
    {
        public bool MouseOver;

        public WishListLink()
        {
            DrawRect = new Rectangle(211, 613, 57, 50);
            SetDrawOriginToCentre();

            scale = RenderMath.GetPixelSizeBestMatch(1f);
        }

        public bool UpdateWishListLink(Player player, float DeltaTime)
        {
            MouseOver = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MouseStatus.MousePosition);
            return player.player.touchinput.ReleaseTapArray[0].X > 0 && MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.ReleaseTapArray[0]);
        }

        public void DrawWishListLink()
        {
            Draw(AssetContainer.pointspritebatch03, AssetContainer.CardSheet, Vector2.Zero);

            // When hovered, the sprite is drawn a second time on the blend batch to highlight it.
            if (MouseOver)
                Draw(AssetContainer.pointBlendBatch04, AssetContainer.CardSheet, Vector2.Zero);
        }
    }
}
