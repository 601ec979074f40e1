/*
 * Shows the clan's pending join requests as a single-choice table with Accept and Reject, or a
 * centered message when there are none. The constructor picks one of these once, based on the
 * pending PIX UID count. A null displayContainer therefore marks message mode, and update, draw
 * and rotate all check it first. Selecting a row remembers its UID and name. Accept first checks
 * the member count against the party type's default limit, and either button then queues a popup
 * carrying the decision and the remembered row.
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
using GalvoVio.Rendering;

using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Popup.Clan;
using Spring.UI.Themes;

using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.User;

namespace Spring.UI.Panel.SubPanel.Clan.ViewRequests
{
    internal class ViewClanRequestsManager
    {
        BottomBarButtonManager bottomBarManager;
        DisplayContainer displayContainer;
        float yOffset;
        LerpHandler_Float lerper;
        ParagraphTeletext paragraph;

        /// <summary>
        /// Set by the latest row selection and passed to the popup; they keep their values until
        /// another row is picked.
        /// </summary>
        string selectedUID = "";
        string selectedName = "";

        public ViewClanRequestsManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            bool hasclan;
            // The descriptor is read straight from the party list, so this page assumes the user
            // is in a party of SpringUI_Main.partytype.
            ClanDescriptor descripor = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out hasclan).GetClanDescriptor();

            // The header back button is always shown here, whatever the orientation.
            rootPanel.SetHeaderBackButtonActive(true);

            if (descripor.PixUIDS_OfPending.Count>0)
            {
                Vector2 panelStartPos = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
                // The table height runs from the panel start down to the screen bottom minus
                // Paddings[1].
                Vector2 panelMaxHeight = new Vector2(rootPanel.GetPanelSize().X, GalvoVio.Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);
                displayContainer = TableConstructor.MakeViewClanRequests(SpringUI_Main.SubPanelWidth - 4.0f, ColourData.TableColourData, AssetContainer.WhitePixelRect, panelStartPos, panelMaxHeight, socialmanager.GetUser(), SpringUI_Main.partytype);
                // Index 0 is Accept and index 1 is Reject; the update logic relies on this order.
                List<String> buttonICONname = new List<string> { "Accept", "Reject" };
                bottomBarManager = new BottomBarButtonManager(buttonICONname, rootPanel);
            }
            else
            {
                string text = "There are currently no pending requests!";

                paragraph = new ParagraphTeletext(false);

                // Sizes come from OrientationMath, so the message scales with the current
                // rotation.
                paragraph.SetUpParagraph(AssetContainer.Font, text, OrientationMath.GetScaleToMatchRotation(150, true), OrientationMath.GetScaleToMatchRotation(3, false), TextSettings.LineHeightMultiplier);
                paragraph.AutoCompleteParagraph();
                paragraph.linemaker.SetAllColours(ColourData.TextColour);
                paragraph.linemaker.UpperCase = CurrentTheme.RenderTextInCaps;
            }

            lerper = new LerpHandler_Float();
        }

        public void UpdateViewClanRequestsManager(Player player, SocialManagerMain socialmanager, float deltaTime, Vector2 offset, PanelBase rootPanel)
        {
            // Adds a full screen on the slide axis, Y in landscape or X in portrait. With the
            // caller's lerper at -1, this cancels the caller's shift and the page sits at its base
            // offset.
            if (Orientation.IsLandscape == true)
            {
                offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
            }

            // The table is inset by the panel's left/right border, while the bottom bar uses the
            // plain offset.
            Vector2 tableOffset = new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY());

            if (this.displayContainer != null)
            {
                int index, rowIndex;
                this.displayContainer.UpdateDisplayContainer(player, deltaTime, offset + tableOffset, out rowIndex, out index);

                int button;
                // The bar is read before the selection below but acted on after it, so a selection
                // made in the same frame is the one sent.
                this.bottomBarManager.UpdateBottomBarButtonManager(player, deltaTime, offset, out button);


                // Row 0 and column 0 are ignored. Example: touching row 3, column 1 clears column
                // 1 on every row and then ticks row 3, so only one row is selected at a time.
                if (rowIndex>0 && index>0)
                {
                    this.bottomBarManager.Activate();
                    this.displayContainer.SetAllCheckBoxesForThisColumn(index, false);
                    this.displayContainer.SetCheckBoxForThisColumn(rowIndex, index, true);
                    this.selectedUID=this.displayContainer.GetRowUID(rowIndex);
                    // The display name comes from column 0 of the chosen row.
                    this.selectedName=this.displayContainer.GetCurrentDisplayString(rowIndex, 0);
                }

                if (button > -1)
                {
                    if (button == 0) //acceptng user
                    {
                        bool haspartylist;

                        PartyList temp = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out haspartylist);

                        int memberSize = temp.GetClanDescriptor().MemberCount;

                        int maxMemberSize = PartyTypes.GetDefaultPartyLimit(SpringUI_Main.partytype);

                        // Example: a MemberCount of 20 with a default limit of 20 shows the
                        // full-guild dialog and returns, so no accept popup is queued. Reject
                        // skips this check.
                        if (memberSize >= maxMemberSize)
                        {
                            Spring.UI.Popup.PopupDialogBase notLoggedInDialog = new Spring.UI.Popup.PopupDialogBase("You cannot accept a new member as your guild is already full!", 512, 384);
                            notLoggedInDialog.AddButton(TextDB.GetText(Localization.StringID.OK), true);
                            Spring.UI.Popup.PopupQueueManager.Singleton.AddPopupToQueue(notLoggedInDialog);

                            return;
                        }
                    }


                    

                    // button == 0 means accept; any other value means reject.
                    AcceptClanMemberPopup popup = new AcceptClanMemberPopup(button == 0, selectedName, selectedUID);
                    Spring.UI.Popup.PopupQueueManager.Singleton.AddPopupToQueue(popup);
                }
            }
            
        }

        public void DrawViewClanRequestsManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            if (Orientation.IsLandscape == true)
            {
                offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                offset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
            }
            Vector2 tableOffset = new Vector2(rootPanel.GetPanelStartX() + rootPanel.GetPanelBorderLeftRightWidth(), rootPanel.GetPanelStartY());

            if (this.displayContainer != null)
            {
                this.displayContainer.DrawDisplayContainer(offset + tableOffset, 0, spritesheet, springfont, spritebatch);
                this.bottomBarManager.DrawBottomBarButtonManager(offset, springfont, spritebatch);
            }
            else if (paragraph != null)
            {
                // The message is drawn 100 above the panel center.
                this.paragraph.DrawParagraphTeletext(springfont, spritebatch, offset + new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100), true);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            if (this.displayContainer != null)
            {
                this.bottomBarManager.SetPositionsOnRotate(rootPanel);
                this.displayContainer.SetPositionsOnRotate();
            }
            else if (paragraph != null)
            {
                // In message mode only the paragraph needs repositioning, since no table or bar
                // exists.
                this.paragraph.SetPositionsOnRotate();
            }
        }
    }
}
