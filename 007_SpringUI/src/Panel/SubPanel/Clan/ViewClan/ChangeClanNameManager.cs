/*
 * Shows a generated list of clan names above a bottom bar with Change and Refresh. Picking a row
 * stores that name, Change queues a rename popup for the current party type, and Refresh swaps in
 * a newly generated list. Update and draw shift everything by one reference screen along the slide
 * axis, plus the lerper's share of a screen. The name list takes input only while the lerper rests
 * at 0.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using GalvoVio;
using GalvoVio.Text;
using GalvoVio.Player;

using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Localization;
using Spring.UI.Popup;
using Spring.UI.Popup.Clan;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Panel.SubPanel.Clan.CreateClan;

using BrasaVel;

namespace Spring.UI.Panel.SubPanel.Clan.ViewClan
{
    class ChangeClanNameManager
    {
        LerpHandler_Float lerper;
        BottomBarButtonManager bottomBarManager;
        GenerateClanNameManager clanNameManager;
        /// <summary>
        /// This name goes to the Change popup. It starts as the generator's first row and changes
        /// only when a row is picked.
        /// </summary>
        String ClanName;

        public ChangeClanNameManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper=new LerpHandler_Float();
            // Order matters: index 0 is Change and index 1 is Refresh in the switch below.
            List<String> buttontexts = new List<String>() { TextDB.GetText(Localization.StringID.Change), TextDB.GetText(Localization.StringID.Refresh) };
            this.bottomBarManager = new BottomBarButtonManager(buttontexts, rootPanel);
            this.bottomBarManager.Activate();

            // The generator is fitted using the bottom bar's height, so the bar has to exist
            // first.
            this.clanNameManager = new GenerateClanNameManager(socialmanager, rootPanel.GetPanelStartY(), this.bottomBarManager.GetBottomBarHeight(), rootPanel);
            ClanName=clanNameManager.GetFirstRowText();
        }

        public void UpdateChangeClanNameManager(Player player, SocialManagerMain socialmanager, float DeltaTime, Vector2 offset, ref bool HeaderBackButtonPressed, PanelBase rootPanel)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            // Adds one full screen along Y in landscape or X in portrait, so a caller offset of
            // minus one screen puts this page at its base position.
            if (GalvoVio.Orientation.IsLandscape)
            {
                offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
            }

            Vector2 lerpMovement = Vector2.Zero;

            if (GalvoVio.Orientation.IsLandscape)
            {
                lerpMovement = new Vector2(0, GalvoVio.Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpMovement = new Vector2(GalvoVio.Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }
         
            string clanNameTemp;
            // The && short-circuits: unless the lerper rests at 0, the list is not updated and
            // ClanName cannot change.
            if (lerper.Value==0 && lerper.TargetValue==0 && this.clanNameManager.UpdateGenerateClanNameManager(player, DeltaTime, offset + lerpMovement, out clanNameTemp, rootPanel))
            {
                ClanName=clanNameTemp;
            }


            int button = -1;
            this.bottomBarManager.UpdateBottomBarButtonManager(player, DeltaTime, offset + lerpMovement, out button);

            switch (button)
            {
                case 0:
                    ChangeClanNamePopup popup = new ChangeClanNamePopup(SpringUI_Main.partytype, this.ClanName);
                    PopupQueueManager.Singleton.AddPopupToQueue(popup);
                    break;
                case 1:
                    // A fresh generator replaces the old one; ClanName keeps its last value until
                    // a row of the new list is picked.
                    this.clanNameManager = new GenerateClanNameManager(socialmanager, rootPanel.GetPanelStartY(), this.bottomBarManager.GetBottomBarHeight(), rootPanel);
                    break;
            }
        }

        public void DrawChangeClanManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            if (GalvoVio.Orientation.IsLandscape)
            {
                offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
            }

            Vector2 lerpMovement = Vector2.Zero;

            if (GalvoVio.Orientation.IsLandscape)
            {
                lerpMovement = new Vector2(0, GalvoVio.Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpMovement = new Vector2(GalvoVio.Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }
            

            // The list is hidden once the lerper reaches -1. The bar is drawn without
            // lerpMovement, so it stays put during any slide.
            if (lerper.Value > -1)
            {
                this.clanNameManager.DrawGenerateClanNameManager(offset + lerpMovement, spritesheet, springfont, spritebatch, rootPanel);
            }
            this.bottomBarManager.DrawBottomBarButtonManager(offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            this.clanNameManager.SetPositionsOnRotate();
        }
    }
}
