/*
 * Wraps one bottom-bar button with its own slide lerp, where 0 shows the button in place and 1
 * draws it 512 units lower. It only takes touches while the value is exactly 0.
 */
using System;
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Localization;

namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
    class BottomBarButton
    {
        private Spring.UI.ButtonNew.newButtonBase button;
        private LerpHandler_Float lerper;
        private bool IsActive;
        public BottomBarButton(bool active, String buttonString)
        {
            IsActive = active;
            lerper = new LerpHandler_Float();
            // An inactive button starts fully slid down at 1.
            if(!IsActive)
                lerper.SetLerp(true,1, 1, 3, false);
            button = ButtonFactory.CreateNewButton(buttonString, DefaultButtonLength.COUNT, 150);
        }

        public bool UpdateBottomBarButton(GalvoVio.Player.Player player, float DeltaTime, Vector2 Offset)
        {
            button.Update(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            if (lerper.Value == 0)
            {
                // The first check only sets the hover highlight; the second, with the flags
                // swapped, reports a press.
                if (button.CheckTouch(player, Offset,false,true))
                    button.SetIsMouseOver(true);
                if (button.CheckTouch(player, Offset, true,false))
                    return true;
            }
            return false;
        }

        public void Activate()
        {
            // The slide is set only if it is not already heading to 0, so repeated calls leave a
            // running slide alone.
            if (lerper.TargetValue != 0)
            {
                lerper.SetLerp(false, 1, 0, 3, true);
                IsActive = false;
            }
        }

        public void Deactivate()
        {
            // Same guard, for a slide heading to 1.
            if (lerper.TargetValue != 1)
            {
                lerper.SetLerp(false, 0, 1, 3, true);
                IsActive = false;
            }
        }

        public void DrawBottomBarButton(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            button.DrawButtonBase(Offset + new Vector2(0, lerper.Value * 512), springfont, spritebatch);
        }
        public void SetLocation(Vector2 location)
        {
            button.SetLocation(location);
        }

        public void SetPositionsOnRotate()
        {
            button.SetPositionsOnRotate();
            
        }
    }
}
