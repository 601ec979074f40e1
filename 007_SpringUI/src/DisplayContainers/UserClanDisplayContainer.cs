/*
 * Keeps a club info table built by TableConstructor and turns presses into a single choice. A
 * press on column 2 of any row below index 2 clears every checkbox in column 2, checks that row,
 * and reports its UID and column-0 text. Init must run first, because only SetPositionsOnRotate
 * checks for a null container.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Containers;
using Spring.UI.Colour;
using Spring.UI.Column;

using BrasaVel;

namespace Spring.UI.DisplayContainers
{
	//This class defines common functions (get string etc) for use only in the CompLobby, frmeChallengeLarge and FrameAddFriends
	internal class UserClanDisplayContainer
	{
		private DisplayContainer clanInfoContainer;

		public void Init(
						float tableWidth, 
						TableColourData tableColourData,
						Rectangle WhitePixelRect,
						Vector2 TopLeftOfDragZone,
						Vector2 DragZone,
						UserData user,
						PartyType partyType,
						bool showCheckbox
						)
		{
			clanInfoContainer = TableConstructor.MakeClubInfo(tableWidth, user, partyType, tableColourData, WhitePixelRect, TopLeftOfDragZone, DragZone, true, showCheckbox);
		}

		public void Update(
						GalvoVio.Player.Player player, 
						Vector2 Offset, 
						float DeltaTime,
						out int rowPressed, 
						out int columnPressed,
						out int buttonPressed,
						out string rowUID, 
						out string rowText
					)
		{

			// These are the defaults when nothing qualifies. buttonPressed is never set anywhere
			// else, so it always returns -1.
			rowPressed = columnPressed = buttonPressed = -1;
			
			rowUID = rowText = null;

			clanInfoContainer.UpdateDisplayContainer(
													player, 
													DeltaTime, 
													Offset, 
													out rowPressed, 
													out columnPressed
												);
			
			// Rows 0 to 2 never count as a selection, so the first row that can be chosen is index
			// 3.
			if(  (rowPressed > 2 ) 
				&& (columnPressed == 2 ) )
			{
				//reset checkboxes
				clanInfoContainer.SetAllCheckBoxesForThisColumn(2, false);
				// Checking comes after the reset, so exactly one box stays checked in column 2.
				clanInfoContainer.SetCheckBoxForThisColumn(rowPressed, columnPressed,true);
				rowUID = clanInfoContainer.GetRowUID(rowPressed);
				// The reported text comes from column 0 of the chosen row.
				rowText = clanInfoContainer.GetCurrentDisplayString(rowPressed,0);
			}
		}

		public void Draw(Vector2 Offset, float BottomOfTableForButtons,Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
		{
			clanInfoContainer.DrawDisplayContainer(Offset, BottomOfTableForButtons, spriteSheet, springFont, spriteBatch);
		}
		
		public Vector2 GetDisplayBuffer()
		{
			return clanInfoContainer.GetBuffer();
		}
		
		public void SetPositionsOnRotate()
		{
			if(clanInfoContainer != null)
			{
				clanInfoContainer.SetPositionsOnRotate();
			}
		}
	}
}
