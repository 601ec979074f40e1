/*
 * Draws one skill item icon from the card sheet and hit-tests it against the mouse and touch
 * releases. A second GameObject holds the item's outline rectangle and is drawn under the icon
 * while the mouse is over it, copying the icon's scale and position each time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.DeadMan
{
    class SkillItemIcon : GameObject
    {
        public SkillItem itemtype;
        public bool MouseOver;
        GameObject MouseOverObj;
        public SkillItemIcon(SkillItem _itemtype)
        {
            itemtype = _itemtype;
            DrawRect = DeadMansData.GetSkillItemRect(itemtype);
            SetDrawOriginToCentre();
            // The scale is the pixel size that best matches 2.
            scale = RenderMath.GetPixelSizeBestMatch(2f);
            MouseOverObj = new GameObject(this);
            MouseOverObj.DrawRect = DeadMansData.GetSkillItemRect(itemtype, true);
        }
        public bool UpdateSkillItemIcon(Player player, Vector2 Offset, float DeltaTime)
        {
            UpdateColours(DeltaTime);
            // Hit tests run only while the target alpha is not 0, so an icon fading to zero alpha
            // neither highlights nor returns a press.
            if (fTargetAlpha != 0)
            {
                // The height used for the hit box is scaled by the vertical screen ratio to match
                // the drawn icon.
                MouseOver = MathStuff.CheckPointCollision(true, vLocation + Offset, scale,DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, GalvoVio.Input.MouseStatus.MousePosition);
                // A tap counts only when the first released-tap entry has X above 0; the method
                // then returns whether that point lies inside the icon.
                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                {
                    return MathStuff.CheckPointCollision(true, vLocation + Offset, scale,DrawRect.Width, DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
                }
            }
            return false;
        }
        public void DrawSkillItemIcon(SpriteBatch spritebatch, Vector2 Offset)
        {
            if(MouseOver == true)
            {
                // This works out to three times the icon's alpha, so an icon at 0.2 gives the
                // outline 0.6. Only negative values are clamped.
                MouseOverObj.fAlpha = 1 - (1 - fAlpha * 3f);
                if(MouseOverObj.fAlpha < 0)
                {
                    MouseOverObj.fAlpha = 0;
                }
                MouseOverObj.SetDrawOriginToCentre();
                MouseOverObj.scale = this.scale;
                // The outline copies the icon's scale and location each draw, so it follows any
                // move or rescale of the icon.
                MouseOverObj.vLocation = this.vLocation;
                MouseOverObj.Draw(spritebatch, AssetContainer.CardSheet, Offset);
            }
            // The icon is drawn after the outline, so it sits on top of the highlight.
            Draw(spritebatch, AssetContainer.CardSheet, Offset);
        }
    }
}
