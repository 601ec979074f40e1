/*
 * Shows the user's clan invites as a list and, when one is picked, looks that clan up and slides
 * in the same ViewClanById used by the find-by-code screen. A float lerper at 0 routes input to
 * the list and at -1 routes it to the clan view; here the slides are vertical and use a fixed
 * 768-unit height. Picking an invite sends FindPartyByID and queues a FindClanByIdPopup whose
 * callback, GotInfoFromServer, builds the view and starts the slide.
 */
using GalvoVio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Localization;
using Spring.UI.DisplayContainers;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using GalvoVio.Player;
using GalvoVio.Input;
using Spring.UI.Popup;
using Spring.UI.Keyboard;
using Spring.UI.Panel.SubPanel.Clan.FindClanByID;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.Clan.Invites
{
	class ViewClanInvitesManager
	{
		private float yOffset;

		private LerpHandler_Float lerper;

		private ViewClanById infoContainer;

		private ViewClanInvitesDisplayContainer displayContainer;
	
		private Comms.PartyType partyType;
		private PanelBase panel;
		public ViewClanInvitesManager(UserData user, Comms.PartyType type, float yOffset, PanelBase rootPanel)
		{
			panel = rootPanel;

			lerper = new LerpHandler_Float();

			this.yOffset = yOffset;

			partyType = type;

			var panelStart = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
			var panelSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);

			displayContainer = new ViewClanInvitesDisplayContainer();
			displayContainer.Init(SpringUI_Main.SubPanelWidth - 4, user, partyType, ColourData.TableColourData, AssetContainer.WhitePixelRect, panelStart, panelSize);
		}

		public void UpdateViewClanInvitesManager(Player player, SocialManagerMain socialmanager, Vector2 offset, float deltatime)
		{
			lerper.UpdateLerpHandler(deltatime);

			// At Value -1 the slide is (0, -768), which moves all content up by one fixed screen
			// height.
			Vector2 slided = new Vector2(0f, lerper.Value * 768f);

			offset.Y += 768f;

			// The list takes input only while the slide is settled at 0, and the clan view only
			// while it is settled at -1.
			if (lerper.Value == 0 && lerper.TargetValue == 0)
			{
				int itemSelectedIndex;
				
				int policy;

				string itemSelected;
				
				string itemSelectedName;
				
				displayContainer.Update(player, offset, deltatime, out itemSelectedIndex, out policy, out itemSelected, out itemSelectedName);

				// A pick counts only with an index above 0 and policy 1; itemSelected is then sent
				// as the clan ID.
				if (itemSelectedIndex > 0 && policy == 1)
				{
					if (!DebugFlags.SkipServer)
					{
						socialmanager.GetUser().FindPartyByID(SpringUI_Main.partytype, itemSelected);
					}

					FindClanByIdPopup popup = new FindClanByIdPopup(GotInfoFromServer);
					PopupQueueManager.Singleton.AddPopupToQueue(popup);
				}
			}
			else if (lerper.Value == -1 && lerper.TargetValue == -1)
			{
				bool exit = false;

				if (infoContainer != null)
				{
					infoContainer.UpdateViewClanById(player, socialmanager, deltatime, offset + slided, out exit);

					if (exit)
					{
						// Closing the clan view slides back to 0 and rebuilds the list from the
						// user's current data, this time placed from MainPanelWidth and yOffset
						// rather than from the root panel's bounds.
						lerper.SetLerp(false, -1, 0, 3);

						displayContainer.Init(SpringUI_Main.SubPanelWidth - 4, socialmanager.GetUser(), partyType, ColourData.TableColourData, AssetContainer.WhitePixelRect, new Vector2(SpringUI_Main.MainPanelWidth, yOffset), new Vector2(SpringUI_Main.SubPanelWidth, Galvovio.ReferenceScreenRes.Y - yOffset));
					}
				}
			}
		}

		private void GotInfoFromServer(Comms.PartyType type, string clanId, string clanName, int memberCount)
		{
			// Lookup callback: replaces any earlier clan view and sets the slide from 0 to -1.
			infoContainer = new ViewClanById(yOffset, type, clanId, clanName, memberCount, panel);
			lerper.SetLerp(false, 0f, -1, 3);
		}

		public void DrawViewClanInvitesManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			offset.Y += 768f;
			Vector2 slided = new Vector2(0f, lerper.Value * 768f); 
			// The list is drawn shifted right by half the main panel width and down by yOffset.
			displayContainer.Draw(offset + slided + new Vector2(SpringUI_Main.MainPanelWidth * 0.5f, yOffset), 0f, spritesheet, springfont, spritebatch);

			if (infoContainer != null)
			{
				infoContainer.DrawViewClanById(offset + slided, spritesheet, springfont, spritebatch, panel);
			}
		}

		public void SetPositionsOnRotate()
		{
			displayContainer.SetPositionsOnRotate();
			if (infoContainer != null)
			{
				infoContainer.SetPositionsOnRotate();
			}
		}
	}
}
