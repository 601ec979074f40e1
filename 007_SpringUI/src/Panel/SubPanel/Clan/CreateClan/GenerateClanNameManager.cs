/*
 * Builds and drives a table of clan name rows for the current party type, placed at the panel's
 * start and reaching down to the top of the bottom bar minus the bottom padding. The update
 * reports a name once the table says a single checkbox was set. The first-row getter supplies the
 * default name.
 */
using System.Text;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Player;
using Spring.UI.OurGames;
using Spring.UI.DisplayContainers;
using BrasaVel;
using Spring.UI.Cell;

namespace Spring.UI.Panel.SubPanel.Clan.CreateClan
{
    class GenerateClanNameManager
    {
        private float yOffset = 0;
        private DisplayContainers.DisplayNameDisplayContainer displayNameContainer;
        public GenerateClanNameManager(SocialManagerMain socialmanager, float panelY, float bottomBarHeight, PanelBase rootPanel)
        {
            yOffset = panelY;
            Vector2 tableOrigin = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            // A reference height of 1280 with a panel start of 150, a 60-high bar and a padding of
            // 10 gives a table 1060 tall.
            Vector2 tableSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - bottomBarHeight - rootPanel.GetPanelStartY()-SpringUI_Main.Paddings[1]);
            
            displayNameContainer = new DisplayContainers.DisplayNameDisplayContainer();
            displayNameContainer.PopulateDataForClanName(SpringUI_Main.partytype, "Guild Name", socialmanager.GetUser(), ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, SpringUI_Main.SubPanelWidth - 4, tableOrigin, tableSize, 100, 20);
            SetPositionsOnRotate();
        }

        public string GetFirstRowText()
        {
            return displayNameContainer.GetString(1, 0);
        }

        public bool UpdateGenerateClanNameManager(Player player, float deltaTime, Vector2 offset, out string clanNameSelected, PanelBase rootPanel)
        {
            
            clanNameSelected = null;
            int totalRows, checkBoxes, rowPressed;
            string text, name;
            displayNameContainer.Update(player, offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), deltaTime, out totalRows, out checkBoxes, out rowPressed, out text, out name);
            
            // A pick counts only when the table has rows and reports exactly one checkbox;
            // otherwise the name stays null and false is returned.
            if (totalRows > 0 && checkBoxes == 1)
            {
               
                clanNameSelected = name;
                return true;
            }
            return false;
        }


        public void DrawGenerateClanNameManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            displayNameContainer.Draw(offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0, spritesheet, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            displayNameContainer.SetPositionsOnRotate();
        }
    }
}
