/*
 * Offers the social platforms the user can import friends from as tappable icons. The constructor
 * adds an icon only for a signed-in platform. The update reports which icon was tapped, and the
 * draw skips icons above the panel's start. The rotate step stacks the icons in a column.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using GalvoVio;
using GalvoVio.Player;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendSourcePicker
    {
        List<SocialIcon> icons;
        public AddFriendSourcePicker(BrasaVel.SocialManagerMain socialmanager)
        {
            icons = new List<SocialIcon>();

            if (socialmanager.GetIsSignedIn( Spring.Comms.SocialType.Facebook))
                icons.Add(new SocialIcon(Spring.Comms.SocialType.Facebook, socialmanager));
        }

        public Spring.Comms.SocialType UpdateSourcePickerManager(Player player, float DeltaTime, Vector2 Offset)
        {
            // COUNT means no icon was tapped; when several report a tap, the last one in the list
            // wins.
            Spring.Comms.SocialType type = Spring.Comms.SocialType.COUNT;
            for (int i = 0; i < icons.Count; i++)
            {
                if (icons[i].UpdateSocialIcon(player, DeltaTime, Offset,false))
                {
                    type = icons[i].GetSocialType();
                }
            }
            return type;
        }

        public void DrawSourcePicker(Vector2 Offset, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            for (int i = 0; i < icons.Count; i++)
            {
                // Icons whose Y plus the scroll offset is above the panel start Y are not drawn.
                if (icons[i].vLocation.Y + Offset.Y >= rootPanel.GetPanelStartY())
                {
                   icons[i].DrawSocialIcon(Offset, spritebatch);
                }
            }    
        }

        public void SetPositionsOnRotate(Vector2 frameSize, Vector2 framePos, float panelHeight)
        {
            float HalfWidth = framePos.X;
            float HalfHeight = framePos.Y;
            
            // Icons are centred on framePos.X and stacked from 80 above framePos.Y, each
            // half-height added before and after it plus a 20 gap: two icons 100 tall at scale 1
            // land at framePos.Y - 30 and framePos.Y + 90.
            float yOffset = 0f - 80f;
            for (int i = 0; i < icons.Count; i++)
            {
                icons[i].SetPositionsOnRotate(icons[i].scale);
                float SocialOffset = ( icons[i].DrawRect.Height * icons[i].scale * 0.5f);
                yOffset += SocialOffset;
                icons[i].vLocation.X = HalfWidth;
                icons[i].vLocation.Y = HalfHeight + yOffset;
                yOffset += SocialOffset + 20;
            }
        }
    }
}
