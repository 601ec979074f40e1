using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.UI.Cell;
using Spring.UI.Column;
using Spring.UI.Colour;


namespace Spring.UI.Containers
{
	/// <summary>
	/// A single table row holding one cell per column.
	/// </summary>
	internal class RowContainer
	{
		//most likely will use text for the array, but buttons, progress bars, container summaries also possible 
		//hold all the cells
		private int RowIndex;//for positioning
		private Vector2 RowOrigin;//for drawing?
		
		private List<CellEntity> Cells;
		
		private bool IsHeading;
		
		public string UIDForRow;
		//quite possibly might want dynamic array.
		
		
		public RowContainer(
							List<CellInfo> CellInfoByRow, 
							string UIDToFindThisRow, 
							int _RowIndex, 
							TableColourData tablecolourdata, 
							bool _IsHeading,
							Rectangle WhitePixelRect
							)
		{
			UIDForRow = UIDToFindThisRow;
			
			RowIndex = _RowIndex;
			IsHeading = _IsHeading;
			
			Cells = new List<CellEntity>();
			
			//assume here that we have the right number of cellinfo.
			//Also, for the right data use, we can pass a hittestresult
			
			for(int i = 0; i < CellInfoByRow.Count; i++)
			{
				CellEntity newCell = new CellEntity(CellInfoByRow[i], IsHeading, RowIndex, i, tablecolourdata,WhitePixelRect);

				Cells.Add(newCell);
			}
		}
		
		public void UpdateRowContainer(GalvoVio.Player.Player player, Vector2 offset, ref int CellIndexPressed)
		{
			//for each cell in the container, we call update cell and pass the number of any row that was pressed
			//lets say that for the beginning, a pressed row will return -1 if it wasn't pressed

			for(int i = 0; i < Cells.Count; i++)
			{
				if(Cells[i].UpdateCell(player,offset))
				{
					// If more than one cell reports a press, the last index wins. The value is
					// left unchanged when no cell is pressed.
					CellIndexPressed = i;
				}
			}
		}

		
		//Checkbox 
		public void ToggleAllImagesForThisColumn(int Column, int ImageFrame)
		{
			//assume we have enough cells
			Cells[Column].ToggleImage(ImageFrame);
		}
		public void SetColoursForThisCell(int Column, Vector3 Clr)
		{
			Cells[Column].SetAllColours(Clr);
		}
		public void SetThisCheckBox(int Column,bool IsChecked)
		{
			Cells[Column].SetCheckBox(IsChecked);
		}
		public bool GetThisCheckBoxState(int Column)
		{
			return Cells[Column].GetCheckBoxState();
		}
		public string GetCurrentDisplayString(int Column)
		{
			return Cells[Column].GetCurrentDisplayString();
		}
		

		public void DrawRowContainer(
									Vector2 Offset, Texture2D SpriteSheet, 
									SpringFont pixelfont, SpriteBatch pointspritebatch
								)
		{
			//draw all cells
			for(int i = 0; i < Cells.Count; i++)
			{
				Cells[i].DrawCell(Offset, SpriteSheet, pixelfont, pointspritebatch);
			}
		}
		
		// row position really is the first cell/indexposition, ie how far down the screen it is
		public float GetRowYPosition() { return Cells[0].vLocation.Y; }
		
		/// <summary>
		/// Uses the first cell's height as the height of the whole row.
		/// </summary>
		public float GetRowHeight() 
		{ 
			//Theoreticallt, all cell sizes should be the same height???
			return Cells[0].GetCellDimension().Y ;
		}
		
		/// <summary>
		/// Cell locations are centres. The width is the distance between the centres plus half of
		/// each end cell. For example, centres at 100 and 500, each 200 wide, give 600.
		/// </summary>
		public float GetRowWidth() 
		{ 
			if(Cells.Count == 0)
			{
				return 0.0f;
			}
			else if(Cells.Count == 1)
			{
				return Cells[0].GetCellWidth();
			}
			
			//otherwise return first cell distance
			float buffer = (Cells[Cells.Count-1].vLocation.X - Cells[0].vLocation.X);
			buffer += Cells[0].GetCellWidth()*0.5f + Cells[Cells.Count-1].GetCellWidth()*0.5f;
			return buffer; 
		}

		public void SetPositionsOnRotate(ColumnData columndata)
		{
			for(int i = 0; i < Cells.Count; i++)
			{
				// The row index gives the cell's vertical place in the column layout.
				Cells[i].SetPositionsOnRotate( columndata.GetVScale(i),  columndata.GetCenterPoint(i,RowIndex) );
			}
		}
	}
}
