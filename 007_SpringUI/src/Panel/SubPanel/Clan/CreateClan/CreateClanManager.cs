/*
 * Runs the clan creation subpanel: a list of generated clan names above a bottom bar with OK and
 * Refresh. Tapping a name makes it the current choice, and OK queues a popup to create the clan
 * with that name. Refresh builds a new name list and takes its first row. The current name starts
 * as the first row, so OK has a name before any tap. Update and draw shift by one reference screen
 * along the sliding axis plus a lerp offset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.OurGames;
using GalvoVio.Player;
using Spring.UI.Localization;

namespace Spring.UI.Panel.SubPanel.Clan.CreateClan
{
    class CreateClanManager
    {
        private GalvoVio.LerpHandler_Float lerper;
        private Spring.UI.Panel.SubPanel.BottomBarButtons.BottomBarButtonManager bottomBarManager;
        private GenerateClanNameManager clanNameManager;

        private string ClanName;
        public CreateClanManager(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            List<string> bottombarbuttons = new List<string>();
            bottombarbuttons.Add(TextDB.GetText(StringID.OK));
            bottombarbuttons.Add(TextDB.GetText(StringID.Refresh));
            bottomBarManager = new BottomBarButtons.BottomBarButtonManager(bottombarbuttons, rootPanel);
            // The bar starts slid down, so it is brought into view at once here.
            bottomBarManager.Activate();
            clanNameManager = new GenerateClanNameManager(socialmanager, rootPanel.GetPanelStartY(), bottomBarManager.GetBottomBarHeight(), rootPanel);
            ClanName = clanNameManager.GetFirstRowText();
        }

        public void UpdateCreateClanManager(Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime, Vector2 offset, out bool exit, ref bool HeaderBackButtonPressed, PanelBase rootPanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            // The caller's offset is moved one full screen along the sliding axis before the lerp
            // offset is added.
            if (Orientation.IsLandscape)
            {
                offset.Y += Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += Galvovio.ReferenceScreenRes.X;
            }

            exit = false;
            Vector2 lerpoffset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                lerpoffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpoffset = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }

            // Name rows take input only while the lerp is at rest at 0.
            if (lerper.Value == 0 && lerper.TargetValue == 0)
            {
                string temp;
                if (clanNameManager.UpdateGenerateClanNameManager(player, DeltaTime, offset + lerpoffset, out temp, rootPanel))
                {
                    ClanName = temp;
                }
            }

            int buttonPressed = -1;
            bottomBarManager.UpdateBottomBarButtonManager(player, DeltaTime, offset + lerpoffset, out buttonPressed);
            // Button indices follow the order of the strings added in the constructor: 0 is OK, 1
            // is Refresh.
            if (buttonPressed == 0)
            {
                Popup.CreateClanPopup popup = new Spring.UI.Popup.CreateClanPopup(SpringUI_Main.partytype, ClanName);
                Popup.PopupQueueManager.Singleton.AddPopupToQueue(popup);
            }
            else if (buttonPressed == 1)
            {
                // Refresh replaces the whole name list, dropping any earlier pick, and resets the
                // name to the new first row.
                clanNameManager = new GenerateClanNameManager(socialmanager, rootPanel.GetPanelStartY(), bottomBarManager.GetBottomBarHeight(), rootPanel);
                ClanName = clanNameManager.GetFirstRowText();
            }
        }

        public void DrawCreateClanManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            if (Orientation.IsLandscape)
            {
                offset.Y += Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += Galvovio.ReferenceScreenRes.X;
            }
            Vector2 lerpoffset = Vector2.Zero;
            if (Orientation.IsLandscape)
            {
                lerpoffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpoffset = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }
            if (lerper.Value > -1)
            {
                clanNameManager.DrawGenerateClanNameManager(offset + lerpoffset, spritesheet, springfont, spritebatch, rootPanel);
            }

            // The bar gets the screen shift but not the lerp offset, so it stays put while the
            // name list slides.
            bottomBarManager.DrawBottomBarButtonManager(offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            // Only the name list is repositioned here; the bottom bar keeps its placement.
            clanNameManager.SetPositionsOnRotate();
        }

    }
}
