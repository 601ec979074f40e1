/*
 * Draws a small clickable icon that asks for skin selection. It sizes itself from the pixel
 * multiplier and screen ratio, reports a tap through UpdateSkinBut, and draws a hover overlay only
 * in a frame where MouseOver was set. The flag has to be set before DrawSkinBut, which clears it
 * afterwards.
 */
namespace DecksAndDungeons.MonsterFusion.SkinSelect
{
    using Microsoft.Xna.Framework;
    using GalvoVio;
    using GalvoVio.Input;

    internal class SkinBut : GalvoVio.GameObject
    {
        private GameObject MouseOverObj;

        public bool MouseOver;
        public SkinBut()
        {
            this.DrawRect = new Rectangle(288, 80, 10, 10);
            this.SetDrawOriginToCentre();
            this.MouseOverObj = new GameObject();
            this.MouseOverObj.DrawRect = new Rectangle(288, 69, 10, 10);
            this.MouseOverObj.SetDrawOriginToCentre();
            float pixMult = 3f;
            if (DebugFlags.IsPremiumPCVersion)
            {
                pixMult = RenderMath.GetPixelSizeBestMatch(2f);
            }
            this.scale = (pixMult) * Galvovio.ScreenRationReductionMultiplier.Y;
        }

        /// <summary>
        /// The hit box is the 10 by 10 sprite scaled, with its height stretched by the upward
        /// screen ratio. Hover uses the mouse position, while activation uses the first released
        /// tap.
        /// </summary>
        public bool UpdateSkinBut(Player player, Vector2 Offset)
        {
            if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, MouseStatus.MousePosition))
            {
                this.MouseOver = true;
            }
            if (MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale,  DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]))
            {
                return true;
            }
            return false;
        }

        public void DrawSkinBut(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset);
            if (this.MouseOver)
            {
                this.MouseOverObj.scale = this.scale;
                this.MouseOverObj.Draw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet, Offset + this.vLocation);
            }
            // Cleared after each draw, so hover has to be set again every frame.
            this.MouseOver = false;
        }
    }
    
}
