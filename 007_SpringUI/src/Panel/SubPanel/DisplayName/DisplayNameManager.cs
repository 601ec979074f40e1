/*
 * Runs the display-name page: a selectable table of candidate names above a bottom bar with a
 * single Change button. Taps on the table update the remembered name. Change queues a confirmation
 * popup for whichever name is remembered at that moment. The table and bottom bar are both offset
 * by the panel's content start, so taps line up with what is drawn.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.UI.DisplayContainers;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Popup;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.DisplayName
{
	/// <summary>
	/// Offers the player's current display name, the names of their linked networks and generated
	/// names; Change asks to take the ticked one, the current name until another is ticked.
	/// </summary>
	class DisplayNameManager
	{
		/// <summary>
		/// Passed to the table as the number of names it offers.
		/// </summary>
		static int NamesToOffer = 20;

		DisplayNameDisplayContainer displayContainer;
		BottomBarButtonManager bottomBarManager;
		/// <summary>
		/// The name Change will ask for. It keeps its last value until a row reports new text.
		/// </summary>
		string NameSelected;

		public DisplayNameManager(UserData user, PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(SocialRenderingStrings.DisplayName);

			// The bar has one button, so index 0 is Change.
			bottomBarManager = new BottomBarButtonManager(new List<string>() { TextDB.GetText(StringID.Change) }, rootPanel);
			bottomBarManager.Activate();

			Vector2 tableOrigin = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
			// The table fills from the panel's content start down to the bottom bar. For example,
			// 768 − 100 (bar) − 150 (start) − 20 (padding) leaves 498.
			Vector2 tableSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - bottomBarManager.GetBottomBarHeight() - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);

			displayContainer = new DisplayNameDisplayContainer();
			displayContainer.PopulateDataForDisplayName(SocialRenderingStrings.ChooseDisplayName, user, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, SpringUI_Main.SubPanelWidth - 4f, tableOrigin, tableSize, 100, NamesToOffer);
			// The first selection is read from the table at row 1, column 0.
			NameSelected = displayContainer.GetString(1, 0);
		}

		public void UpdateDisplayNameManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool exit)
		{
			int rowPressed, columnPressed, buttonPressed;
			string rowUID, rowText;
			displayContainer.Update(player, Offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), DeltaTime, out rowPressed, out columnPressed, out buttonPressed, out rowUID, out rowText);
			// rowText is null on frames with no row tapped, so the selection is kept.
			if (rowText != null)
			{
				NameSelected = rowText;
			}

			// buttonPressed is reused here. Its value from the table is overwritten by the bar's.
			bottomBarManager.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out buttonPressed);
			if (buttonPressed == 0)
			{
				// No check is made here against the name already in use. The popup receives the
				// name as it stands.
				PopupQueueManager.Singleton.AddPopupToQueue(new ConfirmChangeDisplayNamePopup(NameSelected));
			}
		}

		public void DrawDisplayNameManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			displayContainer.Draw(Offset + new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), 0f, AssetContainer.SocialSprite, springfont, spritebatch);
			bottomBarManager.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			displayContainer.SetPositionsOnRotate();
			bottomBarManager.SetPositionsOnRotate(rootPanel);
		}
	}
}
