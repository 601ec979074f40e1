/*
 * Runs the add-friends subpanel as two screens side by side: the source picker, and a friend list
 * page built once a source is tapped. One lerp value slides both between 0, where the picker is at
 * the caller's offset, and -1, where the page is. The value is multiplied by the reference screen
 * height in landscape or width in portrait. The page adds one full screen along that axis itself,
 * so at -1 it lands where the picker was and the picker is a screen away. The header back button
 * is reused to slide back to the picker.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendsManager
    {
        LerpHandler_Float lerper;
        AddFriendSourcePicker addFriendsSourcePicker;
        AddFriendsPage addFriendsPage;
        float yOffset;
        public AddFriendsManager(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            yOffset = SpringUI_Main.Paddings[0] + rootPanel.GetHeaderHeight(); 
            addFriendsSourcePicker = new AddFriendSourcePicker(socialmanager);
            rootPanel.SetHeaderText(Localization.TextDB.GetText(Localization.StringID.GetAllFriends));

            if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
            SetPositionsOnRotate(rootPanel);
        }

        public void UpdateAddFriendsManager(GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            
            Vector2 lerpoffset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                lerpoffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpoffset = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }

            // A new page is built on every tap, replacing any previous one, and the slide toward
            // -1 starts with the back button shown so the user can return.
            Spring.Comms.SocialType temp = addFriendsSourcePicker.UpdateSourcePickerManager(player, DeltaTime, Offset + lerpoffset);
            if (temp != Comms.SocialType.COUNT)
            {
                addFriendsPage = new AddFriendsPage(temp, socialmanager, yOffset, rootPanel);
                lerper.SetLerp(false, 0, -1, 3, false);
                rootPanel.SetHeaderBackButtonActive(true);
            }
            // The page takes input only while it is showing or sliding in; once the target is back
            // at 0 it is still drawn while sliding out but ignores touches.
            if (lerper.Value != 0 && lerper.TargetValue != 0)
            {
                bool exit;
                addFriendsPage.UpdateAddFriendsManager(DeltaTime, player, socialmanager, Offset + lerpoffset, rootPanel, out exit);
            }
            // While the page is showing, a back request is consumed here: the slide back to the
            // picker starts and ClosePanel is cleared, so the request goes no further than this
            // slide.
            if (lerper.Value != 0 && ClosePanel)
            {
                lerper.SetLerp(false, -1, 0, 3, false);
                ClosePanel = false;
                if (FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
                {
                    rootPanel.SetHeaderBackButtonActive(false);
                }
            }
        }

        public void DrawAddFriendsManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            Vector2 lerpoffset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                lerpoffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpoffset = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }
            addFriendsSourcePicker.DrawSourcePicker(Offset + lerpoffset, spritebatch, rootPanel);
            if (lerper.Value != 0)
            {
                addFriendsPage.DrawAddFriendsManager(Offset + lerpoffset, springfont, spritebatch, rootPanel);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            addFriendsSourcePicker.SetPositionsOnRotate(rootPanel.GetPanelSize(), rootPanel.GetPanelPosition(), rootPanel.GetHeaderHeight());
            // The page is repositioned only while it is on or sliding across the screen.
            if (lerper.Value != 0 && addFriendsPage != null)
            {
                addFriendsPage.SetPositionsOnRotate();
            }
        }
    }
}
