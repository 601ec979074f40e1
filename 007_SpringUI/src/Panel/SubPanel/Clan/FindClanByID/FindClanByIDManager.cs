/*
 * Lets the user type a numeric clan code, asks the social service for that clan, and slides a
 * read-only clan view with cancel and join buttons into place once the reply arrives.
 * FindClanByIDManager keeps a float lerper whose settled value picks the active screen: 0 routes
 * input to the keyboard, and -1 routes it to the ViewClanById built in the server callback.
 * Pressing OK sends FindPartyByID and queues a FindClanByIdPopup that later calls
 * GotInfoFromServer, which creates the view and starts the slide. SetPositionsOnRotate must run
 * before the first draw, because it is where the prompt paragraph is created.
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
using GalvoVio.Text;
using GalvoVio.Rendering;
using Spring.Comms;
using BrasaVel;
using BrasaVel.Friends;

namespace Spring.UI.Panel.SubPanel.Clan.FindClanByID
{
	class FindClanByIDManager
	{
		/// <summary>
		/// Slide position between the keyboard screen (0) and the clan view (-1); Update and Draw
		/// scale it by one reference-screen length along the current slide axis.
		/// </summary>
		private LerpHandler_Float lerper;

		private KeyboardLayoutHolder Keyboard;
		private ParagraphTeletext Paragraph;
		
		private Vector2 LinePos;

		/// <summary>
		/// Null until the first lookup reply; each later reply replaces it with a new view.
		/// </summary>
		private ViewClanById infoContainer;
		private float topOffset;

		private PanelBase panel;

		public FindClanByIDManager(PanelBase rootPanel)
		{
			panel = rootPanel;

			lerper = new LerpHandler_Float();

			topOffset = rootPanel.GetPanelStartY();
			// Numeric layout; whatever is typed here is later sent as the clan ID.
			Keyboard = new KeyboardLayoutHolder(12, rootPanel, SUIKeyboardType.Numeric);

			rootPanel.SetHeaderBackButtonActive(true);
		}

		public void UpdateFindClanByIDManager(Player player, SocialManagerMain socialmanager,float deltaTime, Vector2 offset)
		{
			lerper.UpdateLerpHandler(deltaTime);

			// Everything is pushed one screen length along Y in landscape and X in portrait;
			// slided then moves it back by Value screens, so at -1 the keyboard returns to the
			// unshifted offset.
			if (Orientation.IsLandscape)
			{
				offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				offset.X += Galvovio.ReferenceScreenRes.X;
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

			// Input is handled only once the slide has settled, so neither the keyboard nor the
			// clan view reacts while animating.
			if (lerper.Value == 0 && lerper.TargetValue == 0)
			{
				bool pressedOk;
				Keyboard.UpdateKeyLayoutHolder(player, offset + slided, deltaTime, out pressedOk);

				if(pressedOk)
				{
					// With SkipServer set no request is sent, but the popup is queued either way.
					if (!DebugFlags.SkipServer)
					{
						socialmanager.GetUser().FindPartyByID(SpringUI_Main.partytype, Keyboard.CurrentString);
					}

					// The lookup result reaches this class only through the popup's callback.
					FindClanByIdPopup popup = new FindClanByIdPopup(GotInfoFromServer);
					PopupQueueManager.Singleton.AddPopupToQueue(popup);
				}

			}
			else if (lerper.Value == -1 && lerper.TargetValue == -1)
			{
				bool exit = false;

				if (infoContainer != null)
				{
					// The view adds one more screen length of its own, so at Value -1 it lands
					// where the keyboard sat at 0: the keyboard is at offset + 1 screen + 0, and
					// the view is at offset + 2 screens - 1 screen.
					infoContainer.UpdateViewClanById(player, socialmanager, deltaTime, offset + slided, out exit);

					if (exit)
					{
						// Cancel slides back to the keyboard and clears the typed code;
						// infoContainer is kept and is still drawn beside the keyboard.
						lerper.SetLerp(false, -1, 0, 3);

						Keyboard.ClearEntry();
					}
				}
			}
		}

		/// <summary>
		/// Lookup callback: builds the clan view from the reply and sets the slide from 0 to -1,
		/// the value at which Update hands input to that view.
		/// </summary>
		private void GotInfoFromServer(PartyType partytype, string clanUID, string clanName, int memberCount)
		{
			infoContainer = new ViewClanById(topOffset, partytype, clanUID, clanName, memberCount, panel);
			lerper.SetLerp(false, 0f, -1, 3);
		}

		public void DrawFindClanByIDManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			if (Orientation.IsLandscape)
			{
				offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				offset.X += Galvovio.ReferenceScreenRes.X;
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

			Paragraph.DrawParagraphTeletext (springfont, spritebatch, offset + LinePos + slided );
			Keyboard.DrawKeyLayoutHolder(spritebatch, spritesheet, springfont, offset + slided);

			// Drawn even while the keyboard is active, so the clan view is seen sliding in and
			// out.
			if (infoContainer != null)
			{
				infoContainer.DrawViewClanById(offset + slided, spritesheet, springfont, spritebatch, panel);
			}
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			// The paragraph is rebuilt on each rotation because its width and scale depend on
			// orientation: landscape uses width 300 and scale factor 3, and portrait uses width
			// 200 and factor 4.
			Paragraph = new ParagraphTeletext(false);
			float shrinkValue = OrientationMath.GetScaleToMatchRotation( 4, false );
			float teleWidth = 300;
			if( Orientation.IsLandscape )
			{
				shrinkValue = OrientationMath.GetScaleToMatchRotation( 3, false );
			}
			else
			{
				teleWidth = 200;
			}

			Paragraph.SetUpParagraph(AssetContainer.Font, TextDB.GetText(StringID.EnterClanCode), OrientationMath.GetScaleToMatchRotation( teleWidth, true ), shrinkValue, TextSettings.LineHeightMultiplier);
			Paragraph.AutoCompleteParagraph();
			Paragraph.linemaker.SetAllColours(ColourData.TextColour);
			Paragraph.linemaker.UpperCase = Themes.CurrentTheme.RenderTextInCaps;

			// The prompt is anchored at the panel's horizontal center, 50 units below its top.
			LinePos = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 50f);

			Keyboard.SetPositionsOnRotate(rootPanel);

			if (infoContainer != null)
			{
				infoContainer.SetPositionsOnRotate();
			}
		}
	}

	/// <summary>
	/// Read-only view of one looked-up clan with a bottom bar of Cancel (index 0) and
	/// request-to-join (index 1); its owner watches the exit flag to slide it away.
	/// </summary>
	class ViewClanById
	{
		private BottomBarButtonManager bottomButtonManager;

		private ViewClanInfoDisplayContainer displayContainer;

		private float yOffset;

		/// <summary>
		/// The clan ID used for the join request when button 1 is pressed.
		/// </summary>
		private string PartyIDRequested;
		public ViewClanById(float yStart, PartyType type, string clanUID, string clanName, int memberCount, PanelBase rootPanel)
		{
			PartyIDRequested = clanUID;

			List<string> buttons = new List<string>(){TextDB.GetText(StringID.Cancel), TextDB.GetText(StringID.RequestToJoinButton)};
			
			this.yOffset = yStart;

			bottomButtonManager = new BottomBarButtonManager(buttons, rootPanel);
			bottomButtonManager.Activate();

			PartyList list = new PartyList(type);
			list.SetClanDescription(clanUID, clanName);

			var panelStart = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
			// Height runs from the panel top to the bottom of the reference screen, minus the
			// second padding entry.
			var panelSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);
			
			displayContainer = new ViewClanInfoDisplayContainer();
			displayContainer.Init(SpringUI_Main.SubPanelWidth - 4f, list, memberCount, ColourData.TableColourData, AssetContainer.WhitePixelRect, panelStart, panelSize);

			// A clan whose member count equals the default limit for the current party type is
			// treated as full: the buttons are disabled and a notice popup is queued, which leaves
			// only browsing.
			if(memberCount == PartyTypes.GetDefaultPartyLimit(SpringUI_Main.partytype))
			{
				bottomButtonManager.Deactivate();

				PopupDialogBase popup = new PopupDialogBase("Sorry this clan is full, you can only view the clan's info.", 512f, 384f);

				popup.AddButton(TextDB.GetText(StringID.OK), true);

				PopupQueueManager.Singleton.AddPopupToQueue(popup);
			}
		}

		public void UpdateViewClanById(Player player, SocialManagerMain socialmanager, float deltaTime, Vector2 offset, out bool exit)
		{
			// exit is reset every frame and only the Cancel button sets it.
			exit = false;

			// Applies the same one-screen shift as the caller, on the same axis, which places this
			// view a second screen length away.
			if (Orientation.IsLandscape)
			{
				offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				offset.X += Galvovio.ReferenceScreenRes.X;
			}

			displayContainer.Update(player, offset, deltaTime);

			int buttonClicked = -1;
			bottomButtonManager.UpdateBottomBarButtonManager(player, deltaTime, offset, out buttonClicked);

			if (buttonClicked > -1)
			{
				switch (buttonClicked)
				{
					case 0:
						exit = true;
						break;

					case 1:
						// The loading popup is queued whether or not the join request was sent.
						if (!DebugFlags.SkipServer)
						{
							socialmanager.GetUser().JoinParty(SpringUI_Main.partytype, PartyIDRequested);
						}

						JoinClanLoadingPopup popup = new JoinClanLoadingPopup();
						PopupQueueManager.Singleton.AddPopupToQueue(popup);

						break;
				}

			}
		}
	
		private void OnPopupDismissed()
		{
			SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.CLAN, true, false);
		}

		public void DrawViewClanById(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			if (Orientation.IsLandscape)
			{
				offset.Y += Galvovio.ReferenceScreenRes.Y;
			}
			else
			{
				offset.X += Galvovio.ReferenceScreenRes.X;
			}

			// The info table is placed relative to the panel start, while the bottom bar uses the
			// raw offset.
			displayContainer.Draw(offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0f, spritesheet, springfont, spritebatch);
			bottomButtonManager.DrawBottomBarButtonManager(offset, springfont, spritebatch);
		}

		public void SetPositionsOnRotate()
		{
			displayContainer.SetPositionsOnRotate();
		}
	}
}
