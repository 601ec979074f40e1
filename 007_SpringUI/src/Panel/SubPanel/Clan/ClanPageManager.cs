/*
 * Runs the clan sub panel: a list of entry buttons slides away when one is picked, and the chosen
 * page (create, find, view or requests) slides in until that page asks to close. Which buttons
 * appear depends on membership. Members get View, plus Requests from deputy leader up, while
 * non-members get Create and Find. One float lerper drives the slide: ChangeState sends it from 0
 * toward -1, and closing sends it back to 0. Update and draw both turn its value into an offset of
 * one reference screen along X in portrait or Y in landscape. A static field lets other code force
 * a page open on the next update, and SetPositionsOnRotate has to run after an orientation change.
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
using GalvoVio.Player;
using GalvoVio.Text;
using GalvoVio.Time;

using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Panel.SubPanel.Clan.CreateClan;
using Spring.UI.Panel.SubPanel.Clan.FindClanByID;
using Spring.UI.Panel.SubPanel.Clan.ViewClan;
using Spring.UI.Panel.SubPanel.Clan.ViewRequests;
using Spring.UI.Themes;
using Spring.UI.Localization;
using Spring.UI.Utils;

using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.User;

namespace Spring.UI.Panel.SubPanel.Clan
{
    internal class ClanPageManager
    {
        /// <summary>
        /// Slide position; multiplied by the reference screen size it gives the shift applied to
        /// both the buttons and the open page, and 0 leaves the buttons at the base offset.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// COUNT stands for no page; the switches below have no COUNT case, so nothing
        /// page-specific runs until ChangeState sets a real page.
        /// </summary>
        ClanPageState currentState = ClanPageState.COUNT;
        /// <summary>
        /// One manager per page, built anew by ChangeState each time its page opens, so a page
        /// starts fresh on every visit; each is only used while currentState names it.
        /// </summary>
        CreateClanManager createClanManager;
        FindClanByIDManager findClanManager;
        ViewClanInfoManager viewClanInfoManager;
        ViewClanRequestsManager clanRequestsManager;
        /// <summary>
        /// Buttons are added in the same order as availableButtons, so a pressed button index maps
        /// straight to a page.
        /// </summary>
        PanelButtonsContainer buttonsContainer;
        bool hasClan;
        float yOffset;

        /// <summary>
        /// Static, so it is shared by every instance; COUNT means no pending request.
        /// </summary>
        static ClanPageState forceToThisClanPageState = ClanPageState.COUNT;
        List<ClanPageState> availableButtons;
        public ClanPageManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper=new LerpHandler_Float();
            yOffset=SpringUI_Main.Paddings[0]+rootPanel.GetHeaderHeight();
            this.buttonsContainer = new PanelButtonsContainer(new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), rootPanel.GetPanelSize());
            SetupButtons(socialmanager.GetUser(), rootPanel);
            
            rootPanel.SetHeaderText(TextDB.GetText(StringID.ClanButton));
            // The back button is hidden only when the flag is on and the screen is landscape; in
            // every other case it is shown.
            rootPanel.SetHeaderBackButtonActive(FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape ? false : true);
        }

        private void SetupButtons(UserData user, PanelBase rootPanel)
        {
            // Rebuilt from scratch on each call, which is why the close path empties the button
            // container before calling this again.
            availableButtons=new List<ClanPageState>();

            bool playerhasclan;
            // thisparty is only dereferenced when playerhasclan is true: the label check below
            // short-circuits on VIEW_CLAN, which is only added in that case.
            PartyList thisparty = user.Partylists.GetThisParty(SpringUI_Main.partytype, out playerhasclan);


            bool hasid; //doublecheck if partypeople have my UID.
            // Having a party entry is not enough; the party must also list this user's PIX UID,
            // otherwise the user is treated as having no clan.
            if (playerhasclan && thisparty.HasThisUser(user.GetPixUID(out hasid), SocialType.PIX, user) == false) // if friends list dosent contain YOU, then your profile is not loaded in.
            {
                playerhasclan = false;
            }

            if (playerhasclan)
            {
                availableButtons.Add(ClanPageState.VIEW_CLAN);

                // For example, a deputy leader or any higher role gets a second button,
                // VIEW_REQUESTS.
                if (CanAcceptClanJoinRequests(thisparty.GetClanDescriptor().playerrole))
                {
                    availableButtons.Add(ClanPageState.VIEW_REQUESTS);
                }



                hasClan = true;
            }
            else
            {
                availableButtons.Add(ClanPageState.CREATE_CLAN);//createclan
                availableButtons.Add(ClanPageState.FIND_CLAN);//findclan
            }



            for (int i = 0; i < availableButtons.Count; i++)
            {
                String buttontext = EnumToStrings.GetClanSubPageToString(availableButtons[i]);

                // A member whose role is still PENDING sees a different label for the same
                // VIEW_CLAN page.
                if (availableButtons[i] == ClanPageState.VIEW_CLAN && thisparty.GetClanDescriptor().playerrole == PartyUserRole.PENDING)
                {
                    buttontext = "View Pending Guild";
                }

                buttonsContainer.AddButton(buttontext, 400f);
            }



            buttonsContainer.SetPositionsOnRotate(rootPanel);
        }

        private bool CanAcceptClanJoinRequests(PartyUserRole userRole)
        {
            // Relies on the declared order of PartyUserRole: any role at or after
            // PARTY_DEPUTY_LEADER qualifies.
            return userRole >= PartyUserRole.PARTY_DEPUTY_LEADER;
        }
        public void UpdateBrowseClanManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            // The lerper advances first, so every offset below uses this frame's slide value.
            lerper.UpdateLerpHandler(DeltaTime);

            Vector2 lerpMovement = Vector2.Zero;

            // Example: in portrait with the lerper at -1 this gives (-ReferenceScreenRes.X, 0),
            // moving the buttons one screen width left. Pages such as ViewClanRequestsManager add
            // one screen back, which puts the page at the base offset.
            if (GalvoVio.Orientation.IsLandscape)
            {
                lerpMovement = new Vector2(0, GalvoVio.Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpMovement = new Vector2(GalvoVio.Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }

            // Only the create page sets this, letting it return to the buttons without the back
            // button.
            bool closeClanPageManager = false;


            // A forced page wins over all input this frame and is reset right after, so it opens
            // once.
            if (forceToThisClanPageState != ClanPageState.COUNT)
            {
                ChangeState(forceToThisClanPageState, rootPanel, socialmanager);
                forceToThisClanPageState = ClanPageState.COUNT;
            }
            else if (lerper.Value == 0 && lerper.TargetValue == 0) //not in lerp transition && on the default target spot
            {
                int button = -1;
                this.buttonsContainer.UpdatePanelButtonsContainer(player, DeltaTime, Offset + lerpMovement, out button);

                // The index reads availableButtons directly; -1 means nothing was pressed.
                if (button > -1)
                {
                    ChangeState(availableButtons[button], rootPanel, socialmanager);
                }
            }
            else if (lerper.Value != 0 && lerper.TargetValue != 0)
            {
                switch (currentState)
                {
                    case ClanPageState.VIEW_CLAN:
                        viewClanInfoManager.UpdateClanManager(player, socialmanager, rootPanel, DeltaTime, Offset + lerpMovement, ref ClosePanel);
                        break;
                    case ClanPageState.CREATE_CLAN:
                        createClanManager.UpdateCreateClanManager(player, socialmanager, DeltaTime, Offset + lerpMovement, out closeClanPageManager, ref ClosePanel, rootPanel);
                        break;
                    case ClanPageState.FIND_CLAN:
                        findClanManager.UpdateFindClanByIDManager(player, socialmanager, DeltaTime, Offset + lerpMovement);
                        break;
                    case ClanPageState.VIEW_REQUESTS:
                        clanRequestsManager.UpdateViewClanRequestsManager(player, socialmanager, DeltaTime, Offset + lerpMovement, rootPanel);
                        break;
                }
            }


            // Closing applies only while a page is shown. ClosePanel is consumed here so the root
            // panel stays open and the view returns to the buttons. With the value at 0,
            // ClosePanel passes back to the caller unchanged.
            if (lerper.Value != 0.0f && (ClosePanel || closeClanPageManager))
            {
                lerper.SetLerp(false, -1f, 0f, 3f, false);
                ClosePanel = false;

                rootPanel.SetHeaderText(TextDB.GetText(StringID.ClanButton));
                // Buttons are rebuilt because membership or role may have changed while the page
                // was open, for example after a clan was created.
                this.buttonsContainer.RemoveAllButtons();
                this.SetupButtons(socialmanager.GetUser(), rootPanel);
                this.SetPositionsOnRotate(rootPanel);
            }
        }

        public static void ForceToThisClanPanel(ClanPageState state)
        {
            // Takes effect at the start of the next UpdateBrowseClanManager call on whichever
            // instance runs then.
            forceToThisClanPageState = state;
        }

        private void ChangeState(ClanPageState state, PanelBase rootPanel, SocialManagerMain socialmanager)
        {
            // Each visit builds a new manager and lays it out for the current orientation before
            // the slide starts.
            switch (state)
            {
                case ClanPageState.CREATE_CLAN:
                    createClanManager = new CreateClanManager(socialmanager, rootPanel);
                    createClanManager.SetPositionsOnRotate();
                    break;
                case ClanPageState.FIND_CLAN:
                    findClanManager = new FindClanByIDManager(rootPanel);
                    findClanManager.SetPositionsOnRotate(rootPanel);
                    break;
                case ClanPageState.VIEW_CLAN:
                    viewClanInfoManager = new ViewClanInfoManager(socialmanager, rootPanel);
                    viewClanInfoManager.SetPositionsOnRotate(rootPanel);
                    break;
                case ClanPageState.VIEW_REQUESTS:
                    clanRequestsManager = new ViewClanRequestsManager(socialmanager, rootPanel);
                    clanRequestsManager.SetPositionsOnRotate(rootPanel);
                    break;
            }

            // The header shows the page name until closing restores the clan title.
            rootPanel.SetHeaderText(EnumToStrings.GetClanSubPageToString(state));
            lerper.SetLerp(false, 0, -1, 3f, false);
            currentState = state;
        }
        
        public void DrawBrowseClanManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch, PanelBase rootPanel)
        {
            Vector2 lerpMovement = Vector2.Zero;

            if (GalvoVio.Orientation.IsLandscape)
            {
                lerpMovement = new Vector2(0, GalvoVio.Galvovio.ReferenceScreenRes.Y * lerper.Value);
            }
            else
            {
                lerpMovement = new Vector2(GalvoVio.Galvovio.ReferenceScreenRes.X * lerper.Value, 0);
            }


            // Buttons are always drawn; at lerper -1 their offset puts them a full screen away.
            this.buttonsContainer.DrawPanelButtonsContainer(Offset + lerpMovement, spriteBatch);

            
            // The page is drawn whenever the value is off 0, in both slide directions, so buttons
            // and page are visible together mid transition.
            if (lerper.Value != 0)
            {
                switch(currentState)
                {
                    case ClanPageState.VIEW_CLAN:
                        viewClanInfoManager.DrawClanManager(Offset + lerpMovement, spriteSheet, springFont, spriteBatch, rootPanel);
                        break;
                    case ClanPageState.CREATE_CLAN:
                        createClanManager.DrawCreateClanManager(Offset + lerpMovement, spriteSheet, springFont, spriteBatch, rootPanel);
                        break;
                    case ClanPageState.FIND_CLAN:
                        findClanManager.DrawFindClanByIDManager(Offset + lerpMovement, spriteSheet, springFont, spriteBatch);
                        break;
                    case ClanPageState.VIEW_REQUESTS:
                        clanRequestsManager.DrawViewClanRequestsManager(Offset + lerpMovement, spriteSheet, springFont, spriteBatch, rootPanel);
                        break;
                }
            }
        }

        /// <summary>
        /// currentState is COUNT, no page, until a page has been opened, whose manager then
        /// exists.
        /// </summary>
        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            // Only the open page's manager is repositioned.
            switch (currentState)
            {
                case ClanPageState.VIEW_CLAN:
                    viewClanInfoManager.SetPositionsOnRotate(rootPanel);
                    break;
                case ClanPageState.CREATE_CLAN:
                    createClanManager.SetPositionsOnRotate();
                    break;
                case ClanPageState.FIND_CLAN:
                    findClanManager.SetPositionsOnRotate(rootPanel);
                    break;
                case ClanPageState.VIEW_REQUESTS:
                    clanRequestsManager.SetPositionsOnRotate(rootPanel);
                    break;
            }
            
            // The button list is repositioned in every state because it is always drawn.
            buttonsContainer.SetPositionsOnRotate(rootPanel);
        }
    }
}
