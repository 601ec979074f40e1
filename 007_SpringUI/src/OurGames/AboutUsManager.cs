/*
 * Sets up the About page inside a shared panel and forwards per-frame update and draw calls to an
 * AboutPageText built for the Us page type. The constructor configures the panel header. Update
 * keeps the text's origin pinned to the panel's content corner. Draw renders only the text and
 * does not use its sprite sheet or font arguments.
 */
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Localization;
using Spring.UI.Panel;
using Spring.UI.Panel.SubPanel.AboutUs;
using Spring.UI.Utils;
using GalvoVio;
using GalvoVio.Player;
namespace Spring.UI.OurGames
{
    class AboutUsManager
    {
        private AboutPageText textsssssss;

        public AboutUsManager(PanelBase rootPanel)
        {
            rootPanel.SetHeaderText(TextDB.GetText(StringID.About));

            // The back button is hidden only when the flag is set and the device is in landscape;
            // every other combination shows it.
            if(FlagSettings.RemoveSubPanelBackButtonIfLandScape && GalvoVio.Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }

            textsssssss = new AboutPageText(AboutPageType.Us);

            
        }

        public void UpdateAboutUsManager(Player player, float DeltaTime, PanelBase rootPanel)
        {
            textsssssss.UpdateAboutPageText(DeltaTime, player, rootPanel.GetPanelStartX());
            // The origin is rebuilt every frame from the panel's content start (left edge, and top
            // edge below the header), so the text follows the panel when it is moved after a
            // rotation.
            Microsoft.Xna.Framework.Vector2 origin = new Microsoft.Xna.Framework.Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            textsssssss.ORigin = origin;

           

        }

        public void DrawAboutUsManager(Microsoft.Xna.Framework.Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
           
            textsssssss.DrawAboutPageText(spritebatch, offset);
           

        }

    }
}
