using System.Collections.Generic;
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
	internal class AddFriendsDisplayContainer
	{
		/// <summary>
		/// The table of friends to add. Column 1 holds check boxes and row 0 is the heading.
		/// </summary>
		private DisplayContainer displayContainer;
		
		//Use this to save all friends to add, and the data.
		//Information can also be be sent with this, like if you are already in a clan etc. 
		//For now, all we want back is the UID.
		//Note that this is a single selection table.
		List<int> checkBoxHistory = new List<int>();
		
		public void SetTableProperties(
									string headerName,
									PartyType partyType,
									List<SocialPair> socialPairs,
									UserData user,		
									TableColourData colourData,
									Rectangle pixelRect,
									TextJustification textJustification,
									float tableWidth,
									int widthPercentage,
									bool IncludeCheckBox,
									Vector2 TopLeftOfDragZone,
									Vector2 DragZone
									)
		{
			//create a display container
			displayContainer = TableConstructor.MakeAddFriendsList(
																tableWidth, 
																widthPercentage, 
																headerName, 
																socialPairs, 
																colourData, 
																pixelRect, 
																IncludeCheckBox, 
																textJustification, 
																user, 
																partyType,
																TopLeftOfDragZone,
																DragZone
															);

		}
		
		public void SetupDisplayBlockButtons(
											Vector3 colour,
											Rectangle rect,
											List<ButtonProperties> buttons,
											int width
											)
		{
			//init the display container buttons
			displayContainer.SetUpTableColourData(colour,rect, width);
			// The button block is always created, even with a null or empty list, so the table
			// draws its background.
			if( (buttons != null ) 
				&& (buttons.Count > 0) )
			{
				//set up the button texts from our input
				foreach(ButtonProperties Prop in buttons)
				{
					displayContainer.displayblockbtnmanager.AddButton(Prop.buttonColour, Prop.xPos, Prop.text, Prop.textColour, Prop.drawRect);
				}
			}

		}

		public void Update(
			GalvoVio.Player.Player player, 
			Vector2 Offset, 
			float DeltaTime,
			out int rowPressed, 
			out int columnPressed,
			out int DisplayBlockButtonPressed,
			out string RowUID, 
			out string RowText, 
			out bool hasBoxesChecked
			
			)
		{
			//return any variable that was set
			hasBoxesChecked = false;
			
			//setup out variables
			rowPressed = columnPressed = DisplayBlockButtonPressed = -1;
			// UpdateDisplayContainer sets both pressed values again, so the -1 set above only
			// matters for the button value.
			RowUID = RowText = null;
			
			//update the display container, for any return variables
			displayContainer.UpdateDisplayContainer(player, DeltaTime, Offset, out rowPressed, out columnPressed);
			
			// Row 0 is the heading, so only taps on the check box column of later rows toggle a
			// check.
			if(  (rowPressed > 0 ) 
				&& (columnPressed == 1 ) )
			{
				//we don't want the "Friends" entry being toggled
				displayContainer.SetCheckBoxForThisColumn(rowPressed,columnPressed,!displayContainer.GetCheckBoxStateForThisColumn(rowPressed,columnPressed));
				
				
				//and set the colours.
				TableColourData TableColours = displayContainer.GetTableColourData();
				
				if( displayContainer.GetCheckBoxStateForThisColumn(rowPressed,columnPressed) )
				{
					// Column 0 is highlighted to show the check, and reset to the row colour when
					// unchecked.
					displayContainer.SetColoursForThisCell(rowPressed, 0, ColourData.SelectedCellColour);
					
					//We are only allowing one box to be checked per table, so we need to keep a 
					//check history, so then if another box gets pressed, we can uncheck the last one
					checkBoxHistory.Add(rowPressed);
				}
				else
				{
					displayContainer.SetColoursForThisCell(rowPressed, 0, TableColours.RowCellColour);
					
					//this lets us reuse this class without any problems
					checkBoxHistory.Remove(rowPressed);
				}
				
				RowUID = displayContainer.GetRowUID(rowPressed);
				RowText = displayContainer.GetCurrentDisplayString(rowPressed,0);
			}
			
			//send this out for control purposes
			hasBoxesChecked = displayContainer.AreAnyBoxesCheckedInThisColumn(1);
		}
		
		public void UncheckLastChecked()
		{
			if(checkBoxHistory.Count > 0)
			{
				// Removes the first copy of this row number. That is the last one as long as the
				// row appears only once.
				int row = checkBoxHistory[checkBoxHistory.Count-1];
				checkBoxHistory.Remove(row);
				displayContainer.SetCheckBoxForThisColumn(row, 1, false);		
				// Only the name cell's colour is restored. Other cells keep their colours.
				displayContainer.SetColoursForThisCell(row, 0, displayContainer.GetTableColourData().RowCellColour);
				
			}	
		}
		
		public int GetRowsChecked()
		{
			return displayContainer.GetRowsChecked(1);
		}
		
		public void Draw(
						Vector2 Offset, 
						float BottomOfTableForButtons,
						SpringFont springFont,
						SpriteBatch spriteBatch
					)
		{
			displayContainer.DrawDisplayContainer(
												Offset, 
												BottomOfTableForButtons, 
												AssetContainer.SocialSprite, 
												springFont, 
												spriteBatch
											);
		}
		
		public bool GetCheckBoxState(int Row, int Column)
		{
			return displayContainer.GetCheckBoxStateForThisColumn(Row,Column);
		}
		
		public int GetRowCount() { return displayContainer.GetRowCount(); }
		
		public string GetRowUID(int Row)
		{
			return displayContainer.GetRowUID(Row);
		}
		
		public string GetString(int Row, int Column)
		{
			return displayContainer.GetCurrentDisplayString(Row,Column);
		}
		
		/// <summary>
		/// Returns zero before SetTableProperties has been called.
		/// </summary>
		public Vector2 GetDisplayBuffer()
		{
			if(displayContainer != null)
			{
				return displayContainer.GetBuffer();
			}
			
			return Vector2.Zero;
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
