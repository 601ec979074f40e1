/*
 * Lists the user's friends in a checkbox table with a single Invite button in a bottom bar. On
 * Invite it sends a party invite to every checked friend's PIX social pair. Update reads the table
 * first, which switches the button on or off based on the row just touched. It then reads the bar
 * and builds the send list by matching checked row UIDs against members of the NULL-type party
 * list. Update and draw both push content one reference screen down on Y, whatever the
 * orientation.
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
using Spring.UI.DisplayContainers;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;

using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.User;


namespace Spring.UI.Panel.SubPanel.Clan.ViewClan
{
    class InviteFriendToJoinClanManager
    {
        BottomBarButtonManager bottomBarButtons;
        FriendsListDisplayContainer displayContainer;
        /// <summary>
        /// Top of the table in panel space; it is also used to size the table to the screen height
        /// left below it.
        /// </summary>
        float yOffset;

        public InviteFriendToJoinClanManager(SocialManagerMain socialmanager, float yOffset, PanelBase rootPanel)
        {
            this.yOffset = yOffset;

            displayContainer = new FriendsListDisplayContainer();
            // The table sits at x MainPanelWidth and y yOffset, is 4 narrower than the sub panel,
            // and fills the rest of the screen height. For example, a reference height of 1280
            // with yOffset 200 gives a height of 1080.
            this.displayContainer.SetupTable(TextDB.GetText(Localization.StringID.InviteClanFriends), socialmanager.GetUser(), PartyType.NULL, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, true, SpringUI_Main.SubPanelWidth - 4f, 100, new Vector2(SpringUI_Main.MainPanelWidth, yOffset), new Vector2(SpringUI_Main.SubPanelWidth, GalvoVio.Galvovio.ReferenceScreenRes.Y - yOffset));

            List<String> bottomBarButtons = new List<string> { TextDB.GetText(Localization.StringID.Invite) };
            // The bar is not activated here; it turns on only after a row with loaded display data
            // is touched.
            this.bottomBarButtons = new BottomBarButtonManager(bottomBarButtons, rootPanel);

            this.SetPositionsOnRotate(rootPanel);
        }

        public void UpdateInviteFriendToJoinClanManager(Player player, SocialManagerMain socialmanager, float deltaTime, Vector2 offset)
        {
            offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;

            int rowIndex;
            int checkboxRowIndex;

            int indexmod;

            string overrideName;
            string currentdisplaystring;

            bool displayload = false;

            this.displayContainer.Update(player, offset + new Vector2(SpringUI_Main.MainPanelWidth * 0.5f, this.yOffset), deltaTime, out rowIndex, out indexmod, out checkboxRowIndex, out overrideName, out currentdisplaystring, out displayload);

            // Only a touched row changes the button state; otherwise the bar keeps its last state.
            if (rowIndex > -1)
            {
                if (displayload)
                {
                    this.bottomBarButtons.Activate();
                }
                else
                {
                    this.bottomBarButtons.Deactivate();
                }
            }


            // checkboxRowIndex is reused to receive the pressed bar button, overwriting the
            // table's value; any value above -1 means Invite was pressed.
            this.bottomBarButtons.UpdateBottomBarButtonManager(player, deltaTime, offset, out checkboxRowIndex);
            if (checkboxRowIndex > -1)
            {

                UserData user = socialmanager.GetUser();
                List<SocialPair> sendTo = new List<SocialPair>();

                bool haspartylist;
                PartyList partylist = user.Partylists.GetThisParty(PartyType.NULL, out haspartylist);
                // Without a NULL-type party list, nothing is sent.
                if (haspartylist == false)
                {
                    return;
                }

                // Starts at row 1, so row 0 is never treated as a friend; the checkbox is read
                // from column 1.
                for (int i = 1; i < displayContainer.GetRowCount(); i++)
                {
                    if (this.displayContainer.GetCheckBoxState(i, 1))
                    {
                        for (int j = 0; j < partylist.partypeople.Count; j++)
                        {
                            // Each party member whose SelvanexUID equals the row UID adds one
                            // pair.
                            if (partylist.partypeople[j].SelvanexUID == this.displayContainer.GetRowUID(i))
                            {
                                ConnectedPlayer friend = partylist.partypeople[j].GetRef_friendEntry(user);

                                bool p;
                                SocialPair socialpair = friend.socialdata.GetThisSocialPair(SocialType.PIX, out p);

                                if (p)
                                {
                                    sendTo.Add(socialpair);
                                } 
                                else
                                {
                                    // A friend without a PIX pair aborts the whole press: sending
                                    // only happens after the loop, so no invite from this press
                                    // goes out.
                                    throw new Exception();//someone elements is wrong, type will always exist
                                }
                            }
                        }
                    }
                }

                this.SendInvitesToFriends(socialmanager.GetUser(), sendTo);
            }            
        }

        private void SendInvitesToFriends(UserData user, List<SocialPair> socialPairs)
        {
            for (int i = 0; i < socialPairs.Count; i++)
            {
                // Invites go out for SpringUI_Main.partytype, one call per pair, in table order.
                user.SendPartyInviteToFriends(SpringUI_Main.partytype, socialPairs[i]);
            }
        }

        public void DrawInviteFriendToJoinClanManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            offset.Y += GalvoVio.Galvovio.ReferenceScreenRes.Y;
            this.displayContainer.Draw(offset + new Vector2(SpringUI_Main.MainPanelWidth * 0.5f, this.yOffset), 0, spritesheet, springfont, spritebatch);
            this.bottomBarButtons.DrawBottomBarButtonManager(offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            this.displayContainer.SetPositionsOnRotate();
            this.bottomBarButtons.SetPositionsOnRotate(rootPanel);
        }
    }
}
