using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using Spring.UI.Colour;
using Spring.UI.Cell;
using Spring.UI.Column;
using Spring.UI.DisplayBlockButton;
using GalvoVio.DragHandlers;


namespace Spring.UI.Containers
{
	//Class for containing individual columns and cells, as well as containing a block of buttons underneath
	public class DisplayContainer
	{
		//contain the row objects
		private List<RowContainer> rows;
		//contain the column data
		private ColumnData columndata;
		
		//in case this comes up later
		private TableColourData tablecolourdata;
		
		//in order to drag the table inside somewhere, define a drag zone.
		SpringDrag_ZoneManager springDragZoneManager;
		/// <summary>
		/// The drag zone is also the tap area and the visible area for culling rows.
		/// </summary>
		private Vector2 TopLeftDragZone;
		private Vector2 DragZone;
		
		//manage the display block buttons
		public DisplayBlockButtonManager displayblockbtnmanager;
		

	
		//table might have a header, and then have "blocks" of buttons etc. etc.
		public DisplayContainer(
				float TotalTableWidth, 
				TableColourData _tablecolourdata, 
				Vector2 TopLeftOfDragZone,
				Vector2 DragZone,
				bool AutoPadToFill = true,
				int cellHeight = 40
			)
		{
			//NB: setting up tables should only be done in the AddRow, allowing for more flexibility
			
			tablecolourdata = _tablecolourdata;
			
			columndata = new ColumnData(TotalTableWidth, AutoPadToFill,cellHeight);
			
			rows = new List<RowContainer>();

			this.DragZone = DragZone;
			this.TopLeftDragZone = TopLeftOfDragZone;
			springDragZoneManager = new SpringDrag_ZoneManager(0,TopLeftOfDragZone,DragZone);
		}
		
		public TableColourData GetTableColourData()
		{
			return tablecolourdata; 
		}
		
		public int GetRowCount()
		{
			return rows.Count; 
		}
		
		//Call this  before creatoing cells
		public void SetUpTableColourData(
										Vector3 Colour,
										Rectangle WhitePixelRect,
										float Width = 1024f
									)
		{
			//sets up the block of buttons
			displayblockbtnmanager = new DisplayBlockButtonManager(Colour,WhitePixelRect,Width);
		}
		
		public void AddColoumn(float WidthAsPercent, bool ForceSquare = false)
		{
			columndata.AddColumn(WidthAsPercent, ForceSquare);
		}
		
		
		//adds a new row based on how many columns we currently have, assumes that there is data in each slot
		public void AddRow_callAFterSettingUpColumns(
													List<CellInfo> CellInfoByRow,
													string UIDToFindThisRow, 
													bool IsHeading,
													Rectangle WhitePixelRect
												)
		{
			// The row index is the list count before adding, so rows are numbered 0, 1, 2 in the
			// order they are added.
			rows.Add( new RowContainer( CellInfoByRow, UIDToFindThisRow, rows.Count, tablecolourdata, IsHeading,WhitePixelRect) );
		}
		
		public int UpdateDisplayContainerButtons(GalvoVio.Player.Player player, Vector2 Offset, float DeltaTime, float BottomOfTableForButtons)
		{
			//buttons straight after the table, we want it to scroll with the table
			if(displayblockbtnmanager != null)
			{
				return displayblockbtnmanager.UpdateDisplayBlockBtnManager(player, DeltaTime, new Vector2(Offset.X, BottomOfTableForButtons));
			
			}
			// -1 means there is no button block, or no button was pressed.
			return -1;
		}
		
		// for tight containers used to draw centered items, if that is needed.
		public float GetTableWidth()
		{
			// An empty table has width 0, so the first row is never read when there is none.
			if (rows.Count > 0)
			{
				return rows[0].GetRowWidth();
			}
			return 0.0f;
		}
		
		public float GetRowPosition(int rowIndex)
		{
			return rows[rowIndex].GetRowYPosition();
		}
		
		public Vector2 GetDragOffset()
		{
			return springDragZoneManager.CurrentOffset;
		}
		
		public void UpdateDisplayContainer(
			GalvoVio.Player.Player player,
			float deltaTime, 
			Vector2 Offset, 
			out int RowPressed, 
			out int ColumnPressed
			)
		{
			//drag update
			springDragZoneManager.UpdateSpringDrag_ZoneManager(player.touchinput, 100);
			
			//now we can set the return variables
			//2 out variables = whichever row was pressed and whichever column cell was pressed
			//how to set up hittesting for every cell rather than just on every row?
			//should be on row, not on column. do we want to always range check columns? bad idea cause we iterate too many times
			int IndexOfCell = -1;
			ColumnPressed = -1;
			RowPressed = -1;

			// Only the first touch's release point is tested, and taps outside the zone press
			// nothing.
			if(player.touchinput.ReleaseTapArray[0].X >= TopLeftDragZone.X 
				&& player.touchinput.ReleaseTapArray[0].X <= TopLeftDragZone.X + DragZone.X
				&& player.touchinput.ReleaseTapArray[0].Y >= TopLeftDragZone.Y 
				&& player.touchinput.ReleaseTapArray[0].Y <= TopLeftDragZone.Y + DragZone.Y
			)
			{
				
				for(int i = 0; i < rows.Count; i++)
				{
					//we need to use a pointer here so we know which row we've pressed
					rows[i].UpdateRowContainer(player, Offset + springDragZoneManager.CurrentOffset, ref IndexOfCell); 

					// If more than one row reports a press, the last row wins. The index is reset
					// so the next row starts fresh.
					if(IndexOfCell > -1)
					{
						RowPressed = i;
						ColumnPressed = IndexOfCell;
						IndexOfCell = -1;
					
					}
				}
			}
		}
		
		//checksboxes
		public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
		{
			for(int i = 0; i < rows.Count; i++)
			{
				rows[i].ToggleAllImagesForThisColumn(Column,ImageFrame);
			}
		}
		public void ToggleThisImagesForThisColumn(int Row, int Column, int ImageFrame)
		{
			rows[Row].ToggleAllImagesForThisColumn(Column,ImageFrame);
		}
		public void SetAllCheckBoxesForThisColumn(int Column, bool Checked)
		{
			for(int i = 0; i < rows.Count; i++)
			{
				rows[i].SetThisCheckBox(Column,Checked);
			}
		}
		public void SetCheckBoxForThisColumn(int Row, int Column ,bool Checked)
		{
			rows[Row].SetThisCheckBox(Column,Checked);
		}
		public void SetColoursForThisCell(int Row, int Column, Vector3 Clr)
		{
			rows[Row].SetColoursForThisCell(Column,Clr);
		}
		public int GetRowsChecked(int checkBoxColumn)
		{
			// Every row must have a cell at this column, or the row lookup throws.
			return rows.FindAll(row => row.GetThisCheckBoxState(checkBoxColumn)).Count;
		}
		public List<string> GetUIDForAllCheckedEntries(int ColumnWithCheckBoxes)
		{
			List<string> ReturnValue = new List<string>
			(
				rows.Where(row => row.GetThisCheckBoxState(ColumnWithCheckBoxes)).Select(row => row.UIDForRow)
			);
			return ReturnValue;
		}
		public bool GetCheckBoxStateForThisColumn(int Row, int Column)
		{
			return rows[Row].GetThisCheckBoxState(Column);
		}
		public bool AreAnyBoxesCheckedInThisColumn(int Column)
		{
			return rows.Any(row => row.GetThisCheckBoxState(Column));
		}

		public string GetRowUID(int Row)
		{
			return rows[Row].UIDForRow;
		}
		
		public string GetCurrentDisplayString(int Row, int Column)
		{
			return rows[Row].GetCurrentDisplayString(Column);
		}
		
		public void DrawDisplayContainer(
										Vector2 Offset, 
										float BottomOfTableForButtons, 
										Texture2D SpriteSheet,
										SpringFont springFont,
										SpriteBatch spriteBatch
									)
		{
			for(int i = 0; i < rows.Count; i++)
			{
				//we want to only draw the rows that are currently in the container area, so we need the offset again
				float height = rows[i].GetRowYPosition() + Offset.Y + springDragZoneManager.CurrentOffset.Y;
				//so we want to check if EITHER the top of the row, or the bottom of the row in within the drag zone
				//We are checking the top of the drag zone against the entire height of the row, and the bottom of the drag zone against the entire height of the row.
				if( (height + rows[i].GetRowHeight() > TopLeftDragZone.Y && height < TopLeftDragZone.Y + DragZone.Y + rows[i].GetRowHeight())
				)
				{
					//we also need to pass the offset to the row so it can pass it to the cell.
					rows[i].DrawRowContainer( Offset + springDragZoneManager.CurrentOffset, SpriteSheet, springFont, spriteBatch );
				}
			}
			//draw the block of display buttons, this can technically be skipped if it is null
			if(displayblockbtnmanager != null)
			{
				displayblockbtnmanager.DrawDisplayBlockBtnManager(new Vector2(Offset.X, BottomOfTableForButtons), spriteBatch, SpriteSheet, springFont);
			}
		}
		
		public Vector2 GetBuffer()
		{
			return columndata.GetBuffer();
		}
		
		/// <summary>
		/// The column layout is set before the rows, because each row places its cells from the
		/// column data.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			//set up the column width data here
			columndata.SetPositionsOnRotate(rows.Count);
			
			float MinY = 0.0f;
			
			//yuk, but we need it now
			float MaxY = 0.0f;
			
			
			//init row stuff
			for(int i = 0; i < rows.Count; i++)
			{
				//we need to set up the cell container position based on the widths of the columns
				rows[i].SetPositionsOnRotate(columndata);
				
				// MaxY is the total content height. For example, 10 rows of 40 with 5 spacing give
				// 450.
				MaxY += rows[i].GetRowHeight() + columndata.GetRowSpacing();
			}
			
			//lets init the displayblockbtnmanager now
			if(displayblockbtnmanager != null)
			{
				displayblockbtnmanager.SetPocitionsOnRotate();
			}
			
			//update the max dragZone Y
			if(MaxY > DragZone.Y)
			{
				// Scrolling can go up by the overflow and never below 0. For example, 450 content
				// in a 300 zone gives a minimum of -150.
				float maximum = MaxY - DragZone.Y;
				MinY = -(maximum);
			}
			
			springDragZoneManager.OverWriteMinMax(MinY, 0.0f);
		}
	}
}
