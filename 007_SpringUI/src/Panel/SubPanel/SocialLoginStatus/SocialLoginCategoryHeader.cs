/*
 * Draws a titled heading bar that separates groups on the social login panel. It is sized to the
 * shared sub-header height and placed a given distance below the top of the panel's content.
 */
using Spring.UI.GenericUI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialLoginCategoryHeader : GalvoVio.GameObject
    {
        /// <summary>
        /// Static, so every instance shares it, and each constructor overwrites it with the current
        /// sub-header height.
        /// </summary>
        private static float HeaderHeight;

        Spring.UI.GenericUI.Heading headerframe;
        float frameBorderPadding = 4;

        public SocialLoginCategoryHeader(string text, float width)
        {
            HeaderHeight = UI.SpringUI_Info.SubHeaderPanelHeight;

            headerframe = Factory.FrameFactory.CreateHeading(text, width, HeaderHeight, ColourData.SocialLoginCategoryHeaderColour);
        }

        public void DrawSocialLoginCategoryHeader(Vector2 offset, GalvoVio.SpringFont springfont, SpriteBatch spritebatch)
        {

            headerframe.DrawHeading(offset, springfont, spritebatch);
        }

        public float GetHeaderHeight()
        {
            return HeaderHeight;
        }

        public void SetPositionsOnRotate(PanelBase rootPanel,float extraYOffset)
        {
            // Centre Y is content start + extraYOffset + half the header height, so the top edge
            // sits extraYOffset below the content start; for example, start 180, offset 50 and
            // height 60 give a centre of 260.
            vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() +extraYOffset + UI.SpringUI_Info.SubHeaderPanelHeight * 0.5f);
            headerframe.SetLocation(vLocation);
            headerframe.SetPositionsOnRotate();
            
        }


    }
}
