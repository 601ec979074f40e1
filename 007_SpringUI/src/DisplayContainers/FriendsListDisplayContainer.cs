using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.Comms;
using Spring.UI.Containers;
using Spring.UI.Colour;

using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	/// <summary>
	/// A table of the members of one of the user's parties. Row 0 is the heading; with check boxes,
	/// column 1 holds them and any number of rows can be ticked.
	/// </summary>
	internal class FriendsListDisplayContainer
	{
		private DisplayContainer displayContainer;
		private bool IncludeCheckBoxes;

		public void SetupTable(
							string headerName,
							UserData user,
							PartyType partyType,
							TableColourData colourData,
							Rectangle pixelRect,
							TextJustification textJustification,
							bool includeCheckBoxes,
							float tableWidth,
							int widthPercentage,
							Vector2 TopLeftOfDragZone,
							Vector2 DragZone
							)
		{
			IncludeCheckBoxes = includeCheckBoxes;
			displayContainer = TableConstructor.MakeFriendsList(tableWidth, widthPercentage, headerName, user, partyType, colourData, pixelRect, includeCheckBoxes, textJustification, TopLeftOfDragZone, DragZone);
		}

		/// <summary>
		/// A tap on a row's check box flips it and highlights the name while ticked; rowUID and
		/// rowText then name that row. hasBoxesChecked tells whether any row is ticked.
		/// </summary>
		public void Update(
			GalvoVio.Player.Player player,
			Vector2 Offset,
			float DeltaTime,
			out int rowPressed,
			out int columnPressed,
			out int buttonPressed,
			out string rowUID,
			out string rowText,
			out bool hasBoxesChecked
			)
		{
			buttonPressed = -1;
			rowUID = rowText = null;
			hasBoxesChecked = false;

			displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);

			if(!IncludeCheckBoxes)
			{
				return;
			}

			if(rowPressed > 0 && columnPressed == 1)
			{
				bool ticked = !displayContainer.GetCheckBoxStateForThisColumn(rowPressed, columnPressed);
				displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, ticked);
				displayContainer.SetColoursForThisCell(rowPressed, 0, ticked ? ColourData.SelectedCellColour : displayContainer.GetTableColourData().RowCellColour);
				rowUID = displayContainer.GetRowUID(rowPressed);
				rowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
			}

			hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn(1);
		}

		public int GetRowCount() { return displayContainer.GetRowCount(); }

		public bool GetCheckBoxState(int Row, int Column)
		{
			return displayContainer.GetCheckBoxStateForThisColumn(Row, Column);
		}

		public string GetRowUID(int Row)
		{
			return displayContainer.GetRowUID(Row);
		}

		public void Draw(Vector2 Offset, float BottomOfTableForButtons, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			displayContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}

		public void SetPositionsOnRotate()
		{
			if(displayContainer != null)
			{
				displayContainer.SetPositionsOnRotate();
			}
		}
	}
}
