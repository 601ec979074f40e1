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
	/// A single-pick table of names to choose from: display names or clan names. Row 0 is the
	/// heading and column 1 holds the check boxes; ticking one clears the rest.
	/// </summary>
	internal class DisplayNameDisplayContainer
	{
		private DisplayContainer displayContainer;

		public void PopulateDataForDisplayName(
									string headerName,
									UserData user,
									TableColourData colourData,
									Rectangle pixelRect,
									TextJustification textJustification,
									float tableWidth,
									Vector2 TopLeftOfDragZone,
									Vector2 DragZone,
									int widthPercentage,
									int namesToGenerateCount
									)
		{
			displayContainer = TableConstructor.MakeDisplayNameSelector(tableWidth, widthPercentage, headerName, user, colourData, pixelRect, textJustification, TopLeftOfDragZone, DragZone, namesToGenerateCount);
		}

		public void PopulateDataForClanName(
									PartyType partyType,
									string headerName,
									UserData user,
									TableColourData colourData,
									Rectangle pixelRect,
									TextJustification textJustification,
									float tableWidth,
									Vector2 TopLeftOfDragZone,
									Vector2 DragZone,
									int widthPercentage,
									int namesToGenerateCount
									)
		{
			displayContainer = TableConstructor.CreateClanNameSelector(partyType, tableWidth, widthPercentage, headerName, user, colourData, pixelRect, textJustification, TopLeftOfDragZone, DragZone, namesToGenerateCount);
		}

		/// <summary>
		/// rowUID and rowText name the row whose check box was tapped this frame, else they stay
		/// null; every out value is -1 unless a row was pressed.
		/// </summary>
		public void Update(GalvoVio.Player.Player player, Vector2 Offset, float DeltaTime, out int rowPressed, out int columnPressed, out int buttonPressed, out string rowUID, out string rowText)
		{
			buttonPressed = -1;
			rowUID = rowText = null;

			displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);

			if(rowPressed > 0 && columnPressed == 1)
			{
				displayContainer.SetAllCheckBoxesForThisColumn(1, false);
				displayContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed, true);
				rowUID = displayContainer.GetRowUID(rowPressed);
				rowText = displayContainer.GetCurrentDisplayString(rowPressed, 0);
			}
		}

		public string GetString(int Row, int Column)
		{
			return displayContainer.GetCurrentDisplayString(Row, Column);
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
