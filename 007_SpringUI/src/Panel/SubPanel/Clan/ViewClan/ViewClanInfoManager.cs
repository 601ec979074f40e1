/*
 * Shows the clan the user belongs to, lets them pick a member, and offers actions on that member
 * according to both members' ranks, through a bottom bar rebuilt for each new pick. Most actions
 * queue a confirmation popup (promote, demote, kick, quit, withdraw); renaming instead slides a
 * ChangeClanNameManager into view. A float lerper and the state field decide what receives input
 * and drawing: a nonzero slide shows the sub-view named by state, and 0 shows the member list.
 * availableButtons holds the actions in bar order, so a clicked bar index maps straight back to
 * its action.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Localization;
using Spring.UI.DisplayContainers;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using System.Collections.Generic;
using GalvoVio.Player;
using GalvoVio.Input;
using Spring.UI.Popup;
using Spring.UI.Keyboard;
using GalvoVio.Rendering;
using BrasaVel.Friends;
using BrasaVel;
using Spring.Comms;

namespace Spring.UI.Panel.SubPanel.Clan.ViewClan
{
	class ViewClanInfoManager
	{
		/// <summary>
		/// 0 shows the member list; -1 shows the sub-view chosen by state.
		/// </summary>
		private LerpHandler_Float lerper;
		private float yOffset;

		private BottomBarButtonManager bottomButtonsManager;
		private BottomBarButtonManager clanActionsManager;
		private InviteFriendToJoinClanManager inviteManager;
		private UserClanDisplayContainer displayContainer;
		private ChangeClanNameManager changeClanNameManager;

		/// <summary>
		/// Picks the sub-view used while the slide is away from 0; the rename action sets
		/// CHANGE_NAME, and closing the rename screen sets it back to NONE.
		/// </summary>
		private ViewClanInfoState state;

		/// <summary>
		/// UIDSelected and NameSelected describe the member picked in the list; lastUIDSelected
		/// lets SelectedAMember skip rebuilding the bar when the same member is picked again.
		/// </summary>
		private string UIDSelected;
		private string NameSelected;
		private string lastUIDSelected;

		/// <summary>
		/// Actions currently in the bar, in button order: index i here is button i there.
		/// </summary>
		private List<ClanMemberActionButtons> availableButtons;
		
		public ViewClanInfoManager(BrasaVel.SocialManagerMain socialmanager, PanelBase rootPanel)
		{
			state = ViewClanInfoState.NONE;
			lerper = new LerpHandler_Float();

			yOffset = rootPanel.GetPanelStartY();
			bool inClan = false;
			PartyList clanInfo = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out inClan);
			rootPanel.SetHeaderBackButtonActive(true);

			// displayContainer is built only when the user appears in a clan list for the current
			// party type.
			if (inClan)
			{
				bool showSelfButtons = true;

				// A PENDING user gets only a withdraw button, and the list is told not to show
				// self buttons.
				if (clanInfo.GetClanDescriptor().playerrole == PartyUserRole.PENDING)
				{
					availableButtons = new List<ClanMemberActionButtons>();
					availableButtons.Add(ClanMemberActionButtons.CancelJoinRequest);
					
					List<string> buttons = new List<string>();

					for (int i = 0; i < availableButtons.Count; i++)
					{
						buttons.Add(GetClanActionToString(availableButtons[i]));
					}

					clanActionsManager = new BottomBarButtonManager(buttons, rootPanel);
					clanActionsManager.Activate();

					showSelfButtons = false;
				}

				var panelStart = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
				var panelSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);

				displayContainer = new UserClanDisplayContainer();
				displayContainer.Init(SpringUI_Main.SubPanelWidth - 4f, ColourData.TableColourData, AssetContainer.WhitePixelRect, panelStart, panelSize, socialmanager.GetUser(), SpringUI_Main.partytype, showSelfButtons);
			}
		}

		/// <summary>
		/// Do a special check for edge cases.
		/// </summary>
		/// <returns><c>true</c>, if promote was caned, <c>false</c> otherwise.</returns>
		/// <param name="userRole">User role.</param>
		/// <param name="selectedMemberRole">Selected member role.</param>
		private bool CanPromote(PartyUserRole userRole, PartyUserRole selectedMemberRole)
		{
			// An owner may promote any member who is not also an owner.
			if (userRole == PartyUserRole.OWNER)
			{
				if (selectedMemberRole == PartyUserRole.OWNER)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				// Roles compare by enum order, with larger values treated as higher ranks. A
				// non-owner needs a gap of at least two: with the user at rank r, a member at r-2
				// passes (r > r-1), but a member at r-1 fails (r > r is false).
				return userRole > selectedMemberRole + 1;
			}
		}

		private bool CanDemote(PartyUserRole userRole, PartyUserRole selectedMemberRole)
		{
			// Demoting, and therefore kicking, needs the user strictly above the member in enum
			// order.
			return userRole > selectedMemberRole;
		}

		private void SelectedAMember(PartyList clanList, PanelBase rootPanel, SocialManagerMain socialmanager)
		{
			// Runs only on a new pick; choosing the same member again keeps the current bar.
			if (UIDSelected != null && UIDSelected != lastUIDSelected)
			{
				PartyUserRole userRole = clanList.GetClanDescriptor().playerrole;
				PartyUserRole selectedMemberRole = clanList.GetClanDescriptor().GetPlayerRole(UIDSelected);

				bool canUsePromote = CanPromote(userRole, selectedMemberRole);
				bool canUseDemote = CanDemote(userRole, selectedMemberRole);

				availableButtons = new List<ClanMemberActionButtons>();

				bool ok = false;

				// Picking yourself offers only self actions: Edit Name first for an owner, then
				// Quit.
				if (UIDSelected == socialmanager.GetUser().GetPixUID(out ok))
				{
					if (userRole == PartyUserRole.OWNER)
					{
						availableButtons.Add(ClanMemberActionButtons.ChangeClanName);
					}

					availableButtons.Add(ClanMemberActionButtons.Quit);
				}
				else
				{
					if (canUsePromote)
					{
						availableButtons.Add(ClanMemberActionButtons.Promote);
					}
					
					if (canUseDemote)
					{
						// For a junior member, the demote right is offered as Kick instead.
						if (selectedMemberRole == PartyUserRole.JUNIOR_MEMBER)
						{
							availableButtons.Add(ClanMemberActionButtons.Kick);
						}
						else
						{
							availableButtons.Add(ClanMemberActionButtons.Demote);
						}
					}
				}
				
				// Any non-empty action set gets a new bar that replaces the old one; with no
				// actions the old bar is only deactivated, while availableButtons is now empty.
				if (availableButtons.Count > 0)
				{
					List<string> buttons = new List<string>();

					for (int i = 0; i < availableButtons.Count; i++)
					{
						buttons.Add(GetClanActionToString(availableButtons[i]));
					}

					clanActionsManager = new BottomBarButtonManager(buttons, rootPanel);
					clanActionsManager.Activate();
				}
				else
				{
					if (clanActionsManager != null)
					{
						clanActionsManager.Deactivate();
					}
				}

				lastUIDSelected = UIDSelected;
			}
		}

		public void UpdateClanManager(GalvoVio.Player.Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 offset, ref bool closePanel)
		{
			if (Orientation.IsLandscape)
			{
				offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				offset.X += Galvovio.ReferenceScreenRes.X;
			}

			lerper.UpdateLerpHandler(DeltaTime);

			Vector2 slided = Vector2.Zero;

			if (Orientation.IsLandscape)
			{
				slided = new Vector2(0f, Galvovio.ReferenceScreenRes.Y * lerper.Value);
			}
			else
			{
				slided = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0f);
			}

			// The sub-view takes input only while both Value and TargetValue are nonzero, so once
			// a slide back to 0 is requested, the member list takes input again during the
			// animation.
			if (lerper.Value != 0 && lerper.TargetValue != 0)
			{
				switch (state)
				{
					case ViewClanInfoState.CHANGE_NAME:
						changeClanNameManager.UpdateChangeClanNameManager(player, socialmanager, DeltaTime, offset + slided, ref closePanel, rootPanel);

						// closePanel comes back true when the rename screen finishes. It is reset
						// so the caller sees false, then the slide returns to 0, the header and
						// state are restored, and the action bar is switched back on.
						if (closePanel)
						{
							closePanel = false;

							lerper.SetLerp(false, -1, 0, 3);

							rootPanel.SetHeaderText(TextDB.GetText(StringID.ViewMyClanButton));
							state = ViewClanInfoState.NONE;

							if (clanActionsManager != null)
							{
								clanActionsManager.Activate();
							}
						}
						break;

					case ViewClanInfoState.INVITE:
						inviteManager.UpdateInviteFriendToJoinClanManager(player, socialmanager, DeltaTime, offset + slided);

						// On close, the member list is rebuilt from current user data with self
						// buttons shown, and the slide returns to 0.
						if (closePanel)
						{
							var panelStart = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
							var panelSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);

							displayContainer.Init(SpringUI_Main.SubPanelWidth - 4f, ColourData.TableColourData, AssetContainer.WhitePixelRect, panelStart, panelSize, socialmanager.GetUser(), SpringUI_Main.partytype, true);

							closePanel = false;

							lerper.SetLerp(false, -1, 0, 3);
						}
						break;
				}
			}
			else
			{
				int itemSelectedIndex;

				int numItems;

				int policy;

				string friendSelected;

				string nameSelected;

				displayContainer.Update(player, offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()) + slided, DeltaTime, out numItems, out policy, out itemSelectedIndex, out friendSelected, out nameSelected);

				// A pick counts only when the list reports more than two items and policy 2.
				if (numItems > 2 && policy == 2)
				{
					UIDSelected = friendSelected;
					NameSelected = nameSelected;

					bool ok = false;

					// The clan list is read again for each pick, so the rank checks use the user's
					// current data.
					var clanpoop = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out ok);

					SelectedAMember(clanpoop, rootPanel, socialmanager);

					bool yeah = false;

					var pair = socialmanager.GetUser().GetThisSocialPair(SocialType.PUBLIC, out yeah);
				}
			}

			int clicked = -1;

			// The action bar is updated whatever the slide state, using the unslid offset.
			if (clanActionsManager != null)
			{
				clanActionsManager.UpdateBottomBarButtonManager(player, DeltaTime, offset, out clicked);

				if (clicked > -1)
				{
					bool ok = false;

					var clanList = socialmanager.GetUser().Partylists.GetThisParty(SpringUI_Main.partytype, out ok);

					// The clicked index selects the action from availableButtons, which was built
					// in the same order as the bar labels.
					ClanMemberActionButtons buttonPressed = availableButtons[clicked];

					DoButtonAction(buttonPressed, clanList, socialmanager, rootPanel);

				}
			}

		}

		/// <summary>
		/// Promote and Demote share PromoteMemberPopup and differ only in its last flag; Quit and
		/// CancelJoinRequest share ExitClanPopup in the same way.
		/// </summary>
		public void DoButtonAction(ClanMemberActionButtons buttonPressed, PartyList clanList, SocialManagerMain socialmanager, PanelBase rootPanel)
		{
			switch (buttonPressed)
			{
				case ClanMemberActionButtons.Promote:
					{
						PromoteMemberPopup popup = new PromoteMemberPopup(SpringUI_Main.partytype, NameSelected, UIDSelected, clanList, true);
						PopupQueueManager.Singleton.AddPopupToQueue(popup);
					}
					break;
			
				case ClanMemberActionButtons.Demote:
					{
						PromoteMemberPopup popup = new PromoteMemberPopup(SpringUI_Main.partytype, NameSelected, UIDSelected, clanList, false);
						PopupQueueManager.Singleton.AddPopupToQueue(popup);
					}
					break;

				case ClanMemberActionButtons.Kick:
					{
						KickMemberPopup popup = new KickMemberPopup(SpringUI_Main.partytype, UIDSelected, NameSelected);
						PopupQueueManager.Singleton.AddPopupToQueue(popup);
					}
					break;

				case ClanMemberActionButtons.Quit:
					{
						ExitClanPopup popup = new ExitClanPopup(SpringUI_Main.partytype, false);
						PopupQueueManager.Singleton.AddPopupToQueue(popup);
					}
					break;

				case ClanMemberActionButtons.ChangeClanName:
					{
						// Renaming is the only action handled inside this manager: the rename
						// screen is created and positioned, the header changes, the slide runs
						// from 0 to -1, and the bar stays disabled until the screen closes.
						changeClanNameManager = new ChangeClanNameManager(socialmanager, rootPanel);
						changeClanNameManager.SetPositionsOnRotate();

						rootPanel.SetHeaderText("Change guild name");

						lerper.SetLerp(false, 0f, -1, 3);
						state = ViewClanInfoState.CHANGE_NAME;

						clanActionsManager.Deactivate();
					}
					break;

				case ClanMemberActionButtons.CancelJoinRequest:
					{
						ExitClanPopup popup = new ExitClanPopup(SpringUI_Main.partytype, true);
						PopupQueueManager.Singleton.AddPopupToQueue(popup);
					}
					break;
			}
		}

		/// <summary>
		/// Bar labels are fixed English strings rather than TextDB entries; any unlisted action
		/// yields "Unknown".
		/// </summary>
		public string GetClanActionToString(ClanMemberActionButtons action)
		{
			switch(action)
			{
				case ClanMemberActionButtons.Promote:
					return "Promote";

				case ClanMemberActionButtons.Demote:
					return "Demote";

				case ClanMemberActionButtons.Kick:
					return "Kick";

				case ClanMemberActionButtons.Quit:
					 return "Quit";

				case ClanMemberActionButtons.ChangeClanName:
					return "Edit Name";

				case ClanMemberActionButtons.CancelJoinRequest:
					return "Withdraw";
			}

			return "Unknown";
		}

		public void DrawClanManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springfont, SpriteBatch spriteBatch, PanelBase rootPanel)
		{
			if (Orientation.IsLandscape)
			{
				Offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				Offset.X += Galvovio.ReferenceScreenRes.X;
			}
			
			Vector2 slided = Vector2.Zero;

			if (Orientation.IsLandscape)
			{
				slided = new Vector2(0f, Galvovio.ReferenceScreenRes.Y * lerper.Value);
			}
			else
			{
				slided = new Vector2(Galvovio.ReferenceScreenRes.X * lerper.Value, 0f);
			}

			// Tests only Value, so a sub-view is drawn while sliding in either direction as well
			// as when settled; INVITE draws nothing here.
			if (lerper.Value != 0)
			{
				switch(state)
				{
					case ViewClanInfoState.INVITE:
						break;

					case ViewClanInfoState.CHANGE_NAME:
						changeClanNameManager.DrawChangeClanManager(Offset + slided, spriteSheet, springfont, spriteBatch, rootPanel);
						break;
				}
			}
			else
			{
				displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0f, spriteSheet, springfont, spriteBatch);
			}

			// The action bar is drawn at the unslid offset, over whichever view is showing.
			if (clanActionsManager != null)
			{
				clanActionsManager.DrawBottomBarButtonManager(Offset, springfont, spriteBatch);
			}
		}

		/// <summary>
		/// Only the list and action bar are repositioned here; a rename screen gets its positions
		/// when it is created.
		/// </summary>
		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			displayContainer.SetPositionsOnRotate();

			if (clanActionsManager != null)
			{
				clanActionsManager.SetPositionsOnRotate(rootPanel);
			}
		}
	}
}
