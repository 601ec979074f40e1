/*
 * Builds a table on a DisplayContainer from a list of column widths and can tint whole rows in a
 * highlight colour. Update, draw and rotate calls are passed straight through to the container.
 * The constructor creates the container and its columns, so rows can be added with AddRow
 * afterwards. SetPositionsOnRotate places every cell from the column data, so call it after the
 * rows are in.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.UI.Cell;
using Spring.UI.Colour;

namespace Spring.UI.Containers
{
	public class LeaderboardTable
	{
		/// <summary>
		/// Public, so callers can reach the container's checkbox, colour and UID methods directly.
		/// </summary>
		public DisplayContainer displayContainer;
		private Vector3 highlightColour;
		
		
		
		public LeaderboardTable (List<int> columnWidths, Vector2 topLeftStart, int totalwidth, int cellHeight = 40)
		{
			
			// Fixed default colours for tables built without a colour set; the highlight colour
			// defaults to black.
			TableColourData Testcolourdata = new TableColourData(
															new Vector3(0.1f,0.1f,0.3f), 
															new Vector3(0.2f,0.5f,0.5f),
															Vector3.One, 
															Vector3.One,
															1, 
															.1f,
															true, 
															true
														);
			
			//default highlight colour is black
			highlightColour = new Vector3(0,0,0);
			
			//create display container
			CreateDisplayContainer(columnWidths, topLeftStart, totalwidth, Testcolourdata, highlightColour, cellHeight);
		}
		
		/// <summary>
		/// Takes the caller's colours and highlight colour instead of the defaults.
		/// </summary>
		public LeaderboardTable(List<int> columnWidths, Vector2 topLeftStart, int totalwidth, TableColourData tableColours, Vector3 selectedHighlightColour, int cellHeight = 40)
		{
			//create display container
			CreateDisplayContainer(columnWidths, topLeftStart, totalwidth, tableColours, selectedHighlightColour, cellHeight);
		}
		
		/// <summary>
		/// The drag zone starts at topLeftStart, is 1024 wide, and is 768 minus topLeftStart.Y
		/// minus 20 high. For example, a top Y of 100 gives a zone 648 high. AutoPadToFill is
		/// passed as true.
		/// </summary>
		private void CreateDisplayContainer(
										List<int> columnWidths, 
										Vector2 topLeftStart, 
										int totalwidth, 
										TableColourData tableColours, 
										Vector3 selectedHighlightColour, 
										int cellHeight = 40
									)
		{
			
			//create display container
			displayContainer = new DisplayContainer(totalwidth, 
													tableColours, 
													topLeftStart,
													new Vector2(
															1024f,
															768f - topLeftStart.Y - 20
														), 
													true,cellHeight);
			
			// For the second constructor, this is the only place highlightColour is set.
			highlightColour = selectedHighlightColour;
			//setup columns
			for(int i = 0; i < columnWidths.Count; i++)
			{
				// Each integer width is passed as a percentage, with ForceSquare left false.
				displayContainer.AddColoumn(columnWidths[i]);
			}
		}

		public void AddRow(
				List<CellInfo> CellInfoByRow, 
				string UIDToFindThisRow, 
				bool IsHeading, 
				bool HighlightThisEntry = false
			)
		{
			//add row
			displayContainer.AddRow_callAFterSettingUpColumns( 
															CellInfoByRow, 
															UIDToFindThisRow, 
															IsHeading ,
															AssetContainer.WhitePixelRect
														);
			
			//highlight row if desired
			if(HighlightThisEntry)
			{
				//highlight all cells in the row
				for(int i = 0; i < CellInfoByRow.Count; i++)
				{
					// GetRowCount() - 1 is the index of the row just added. The loop runs over
					// CellInfoByRow.Count, so every cell supplied for the row gets the highlight.
					displayContainer.SetColoursForThisCell(
															displayContainer.GetRowCount() -1,
															i,
															highlightColour
														);
				}
			}
		}

		public void UpdateLeaderboardTable(float DeltaTime, GalvoVio.Player.Player S_player)
		{
			//update table
			int RowPressed, ColumnPressed;
			
			// The press results are dropped, but the call still runs drag scrolling, so the table
			// can scroll.
			displayContainer.UpdateDisplayContainer(S_player, DeltaTime, Vector2.Zero, out RowPressed, out ColumnPressed);
			
		}
		
		/// <summary>
		/// Buttons under the table are placed at Y 0, using the shared social sprite sheet and
		/// font.
		/// </summary>
		public void DrawLeaderboardTable(Vector2 offset, SpriteBatch spriteBatch)
		{
			//draw table
			displayContainer.DrawDisplayContainer(
											offset,0,
										
											AssetContainer.SocialSprite,
											
											AssetContainer.Font,
											
											spriteBatch
											
										
										);
		}
		
		public void SetPositionsOnRotate()
		{
			displayContainer.SetPositionsOnRotate();
		}
	}
}
