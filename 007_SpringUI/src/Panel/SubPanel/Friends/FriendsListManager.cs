/*
 * Shows the player's friends in a scrolling table placed at the panel's content start. The table
 * is filled from the user's data once, at construction. The table does its own input handling and
 * drawing, and both are given the same origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.Comms;
using Spring.UI.DisplayContainers;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.Friends
{
	/// <summary>
	/// The player's friends, one row each, in a table that scrolls when it is taller than the page.
	/// </summary>
	class FriendsListManager
	{
		FriendsListDisplayContainer displayContainer;
		/// <summary>
		/// Kept so Update and Draw use the same origin, which keeps taps matching the drawn rows.
		/// </summary>
		Vector2 tableOrigin;

		public FriendsListManager(UserData user, PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(SocialRenderingStrings.FriendsList);

			tableOrigin = new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY());
			// With no bottom bar on this page, the table runs from the content start down to the
			// bottom padding.
			Vector2 tableSize = new Vector2(rootPanel.GetPanelSize().X, Galvovio.ReferenceScreenRes.Y - rootPanel.GetPanelStartY() - SpringUI_Main.Paddings[1]);

			displayContainer = new FriendsListDisplayContainer();
			// PartyType.Friends selects which of the user's parties fills the rows.
			displayContainer.SetupTable(SocialRenderingStrings.FriendsListTableHeader, user, PartyType.Friends, ColourData.TableColourData, AssetContainer.WhitePixelRect, TextJustification.Left, false, SpringUI_Main.SubPanelWidth - 4f, 100, tableOrigin, tableSize);
		}

		public void UpdateFriendsListManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool exit)
		{
			int rowPressed, columnPressed, buttonPressed;
			string rowUID, rowText;
			bool hasBoxesChecked;
			// The table handles its own scrolling and taps. None of its out values is acted on
			// here.
			displayContainer.Update(player, Offset + tableOrigin, DeltaTime, out rowPressed, out columnPressed, out buttonPressed, out rowUID, out rowText, out hasBoxesChecked);
		}

		public void DrawFriendsListManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			displayContainer.Draw(Offset + tableOrigin, 0f, AssetContainer.SocialSprite, springfont, spritebatch);
		}

		public void SetPositionsOnRotate()
		{
			displayContainer.SetPositionsOnRotate();
		}
	}
}
