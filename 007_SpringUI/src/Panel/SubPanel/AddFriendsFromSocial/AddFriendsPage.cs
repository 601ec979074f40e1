/*
 * Shows the friends returned by one social platform as a checkbox table and adds the checked ones
 * to the user's Friends party. The constructor sends the friend request and builds a bottom bar
 * with a single Add button. Each update polls for the results until they arrive, then builds the
 * table and drives the table and bar. On Add it moves the checked friends into the party and
 * rebuilds the table from those left. Update and draw both shift their offset by one full
 * reference screen along the sliding axis, so the page sits beside the screen the caller slides in
 * from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Spring.UI.Localization;
using Spring.UI.Generic;
using Spring.UI.OurGames;
using Spring.UI.Cell;
using Spring.UI.Factory;

using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.DisplayContainers;
using Spring.UI.Panel.SubPanel.BottomBarButtons;

namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    class AddFriendsPage
    {
        List<BrasaVel.SocialPair> returnedfriends;
        bool WaitingForSoacialsToBeReturned = true;
        DisplayContainers.AddFriendsDisplayContainer displayContainer;
        float VerticalDragOffset;
        BottomBarButtons.BottomBarButtonManager bottomBarButtonManager;
        float yOffset = 0;
        public AddFriendsPage(Spring.Comms.SocialType type, BrasaVel.SocialManagerMain socialmanager, float offsetY, PanelBase rootPanel)
        {
            yOffset = offsetY;
            bool wait = false;
            List<Comms.SocialType> requestedSocialPltsForFriends = new List<Comms.SocialType>();
            // Only Facebook, Twitter and Google send a request; any other type sends none.
            switch (type)
            {
                case Spring.Comms.SocialType.Facebook:
                    requestedSocialPltsForFriends.Add(Comms.SocialType.Facebook);
                    socialmanager.GetFriendsFromSocialPlatform(requestedSocialPltsForFriends, out wait);
                    break;
                case Spring.Comms.SocialType.Twitter:
                    requestedSocialPltsForFriends.Add(Comms.SocialType.Twitter);
                    socialmanager.GetFriendsFromSocialPlatform(requestedSocialPltsForFriends, out wait);
                    break;
                case Spring.Comms.SocialType.Google:
                    requestedSocialPltsForFriends.Add(Comms.SocialType.Google);
                    socialmanager.GetFriendsFromSocialPlatform(requestedSocialPltsForFriends, out wait);
                    break;
            }
            // When no wait is needed, the flag still starts true, so the first Update fetches the
            // results and builds the table.
            if (wait)
            {
                WaitingForSoacialsToBeReturned = true;
            }
            List<string> bottombarbuttons = new List<string>();
            bottombarbuttons.Add(TextDB.GetText(StringID.Add));
            bottomBarButtonManager = new BottomBarButtons.BottomBarButtonManager(bottombarbuttons, rootPanel);
        }

        public void UpdateAddFriendsManager(float DeltaTime, GalvoVio.Player.Player player, BrasaVel.SocialManagerMain socialmanager, Vector2 MainOffset, PanelBase rootPanel, out bool exit)
        {
            if (Orientation.IsLandscape)
            {
                MainOffset.Y += Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                MainOffset.X += Galvovio.ReferenceScreenRes.X; 
            }
            exit = false;
            
            
            // Polled every frame; when the results are ready SetUpTable clears the flag, so the
            // table is also updated in this same frame.
            if (WaitingForSoacialsToBeReturned)
            {
                bool wait = false;
                returnedfriends = socialmanager.socialplatformmanager.GetAllFreindsFromRequestedPltforms(out wait, true);
                if (!wait)
                    SetUpTable(socialmanager, rootPanel);
            }

            if (!WaitingForSoacialsToBeReturned)
            {
                int TotalRow, checkBoxes, rowpressed;
                string text, name;
                bool clicked = false;
                displayContainer.Update(player, MainOffset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), DeltaTime, out TotalRow, out checkBoxes, out rowpressed, out text, out name, out clicked);
                // Friend limit check: existing party members plus rows checked now must not exceed
                // the party limit. With 48 members, a limit of 50 and 3 rows checked, 51 > 50, so
                // a limit popup is queued, the latest check is undone and the frame ends before
                // the bottom bar is updated. Without a Friends party the count starts at 0 with a
                // limit of 1.
                if (BrasaVel.DebugFlags.Temp_HasFriendListLimit)
                {
                    int checkedplayers = 0;
                    int peoplelimit = 0;
                    bool partyexists;
                    BrasaVel.Friends.PartyList p = socialmanager.GetUser().Partylists.GetThisParty(Comms.PartyType.Friends, out partyexists);
                    if (partyexists)
                    {
                        checkedplayers = p.GetPlayerCount();
                        peoplelimit = p.GetPeopleLimitForThisParty();
                    }
                    else
                    {
                        checkedplayers = 0;
                        peoplelimit = 1;
                    }

                    checkedplayers += displayContainer.GetRowsChecked();
                    if (displayContainer.GetRowsChecked() > 0 && checkedplayers > peoplelimit)
                    {
                        Popup.FriendsLimitPopup limitpopup = new Popup.FriendsLimitPopup(p);
                        Popup.PopupQueueManager.Singleton.AddPopupToQueue(limitpopup);
                        displayContainer.UncheckLastChecked();
                        return;
                    }
                }
                // Whenever TotalRow is above -1, the bar is asked each frame to slide in if the
                // table reported a click and to slide out otherwise.
                if (TotalRow > -1)
                {
                    if (clicked)
                    {
                        bottomBarButtonManager.Activate();
                    }
                    else 
                    {
                        bottomBarButtonManager.Deactivate();
                    }
                }
                int buttonPressed = -1;
                bottomBarButtonManager.UpdateBottomBarButtonManager(player, DeltaTime, MainOffset, out buttonPressed);
                // Any button counts as Add, as the bar holds only that one.
                if (buttonPressed > -1)
                {
                    BrasaVel.UserData user = socialmanager.GetUser();
                    List<BrasaVel.SocialPair> temp = new List<BrasaVel.SocialPair>();
                    // Rows from index 1 whose checkbox in column 1 is set are matched by UID
                    // against the returned friends; every friend sharing a checked row's UID is
                    // added.
                    for (int i = 1; i < displayContainer.GetRowCount(); i++)
                    {
                        if (displayContainer.GetCheckBoxState(i, 1) == true)
                        {
                            for (int j = 0; j < returnedfriends.Count; j++)
                            {
                                if (returnedfriends[j].UID == displayContainer.GetRowUID(i))
                                {
                                    temp.Add(returnedfriends[j]);
                                }
                            }
                        }
                    }
                    user.AddFriend(temp, Spring.Comms.PartyType.Friends, true);
                    // Added friends are then dropped from the list. Walking it backwards keeps
                    // RemoveAt from shifting entries not yet visited, and the i < Count guard
                    // stops a read past the end after the last entry is removed, when i equals
                    // Count.
                    for (int i = returnedfriends.Count - 1; i > -1; i--)
                    {
                        for (int j = 0; j < displayContainer.GetRowCount(); j++)
                        {
                            if (displayContainer.GetCheckBoxState(j, 1) == true)
                            {
                                if (i < returnedfriends.Count) 
                                {
                                    if (returnedfriends[i].UID == displayContainer.GetRowUID(j))
                                    {
                                        returnedfriends.RemoveAt(i);
                                    }
                                }
                            }
                        }
                    }
                    // Rebuilds the table in a new container holding only the friends left.
                    SetUpTable(socialmanager, rootPanel);
                }
            }                
        }

        /// <summary>
        /// Builds a fresh table at the panel's start, as wide as the panel and reaching down to the
        /// bottom bar minus the bottom padding: with a reference height of 1280, a panel start of
        /// 150, the 60-high bar and a padding of 10 it is 1280 - 60 - 150 - 10 = 1060 tall.
        /// Clearing the waiting flag first is what switches update and draw over to the table.
        /// </summary>
        private void SetUpTable(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            WaitingForSoacialsToBeReturned = false;
            Vector2 tableOrigin = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
            Vector2 tableSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - bottomBarButtonManager.GetBottomBarHeight() - rootPanel.GetPanelStartY()-SpringUI_Main.Paddings[1]);
            
            displayContainer = new DisplayContainers.AddFriendsDisplayContainer();

            displayContainer.SetTableProperties(TextDB.GetText(StringID.SelectFriends), Comms.PartyType.Friends, returnedfriends, socialmanager.GetUser(), ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, SpringUI_Main.SubPanelWidth - 4, 100, true, tableOrigin, tableSize);

            SetPositionsOnRotate();
        }

        public void DrawAddFriendsManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            if (Orientation.IsLandscape)
            {
                Offset.Y += Galvovio.ReferenceScreenRes.Y;
            }
            else
            {
                Offset.X += Galvovio.ReferenceScreenRes.X;
            }
            // Nothing is drawn until the friends have arrived, since the table does not exist
            // before then.
            if (!WaitingForSoacialsToBeReturned)
            {
                displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0, springfont, spritebatch);
                bottomBarButtonManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate()
        {
            // The table is null until the friends arrive, and the manager may call this before
            // then.
            if (displayContainer == null)
                return;
            displayContainer.SetPositionsOnRotate();
            // VerticalDragOffset is 100 + 80 = 180 plus the table's display buffer height.
            VerticalDragOffset = 100f;
            VerticalDragOffset += 80;
            VerticalDragOffset += displayContainer.GetDisplayBuffer().Y;
        }
    }
}
