using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalvoVio.Rendering;

namespace Spring.UI.Column
{
	/// <summary>
	/// The columns of a table: how wide each is and where its cells sit. Cell positions are cell
	/// centres measured from the table's top-left corner, one row CellHeight below the last with
	/// RowSpacing between.
	/// </summary>
	internal class ColumnData
	{
		static float RowSpacing = 2f;
		/// <summary>
		/// The gap left of the first column.
		/// </summary>
		static float SideBuffer = 2f;

		List<ColumnEntry> Columns;
		float TotalWidth;
		bool AutoPad;
		float CellHeight;
		float RowHeight;
		float[] CentreXs;
		float[] Widths;

		public ColumnData( float _TotalWidth, bool _AutoPad, int _CellHeight )
		{
			TotalWidth = _TotalWidth;
			AutoPad = _AutoPad;
			CellHeight = _CellHeight;
			Columns = new List<ColumnEntry>();
			CentreXs = new float[ 0 ];
			Widths = new float[ 0 ];
		}

		public void AddColumn( float WidthAsPercent, bool ForceSquare )
		{
			Columns.Add( new ColumnEntry( WidthAsPercent, ForceSquare ) );
		}

		/// <summary>
		/// Works the column widths out again for the orientation now. Square columns are one row
		/// height wide. The row count does not change the layout.
		/// </summary>
		public void SetPositionsOnRotate( int RowCount )
		{
			RowHeight = OrientationMath.GetVerticalBetweenObjects( CellHeight );
			CentreXs = new float[ Columns.Count ];
			Widths = new float[ Columns.Count ];
			int squares = Columns.FindAll( column => column.ForceSquare ).Count;
			float x = 0f;
			for( int i = 0; i < Columns.Count; i++ )
			{
				CentreXs[ i ] = Columns[ i ].GetCentrePoint( TotalWidth, ref x, i == Columns.Count - 1, AutoPad, out Widths[ i ], ref squares, i, Columns.Count, CellHeight );
			}
		}

		public float GetRowSpacing()
		{
			return RowSpacing;
		}

		public Vector2 GetVScale( int Column )
		{
			return new Vector2( Widths[ Column ], RowHeight );
		}

		public Vector2 GetCenterPoint( int Column, int Row )
		{
			return new Vector2( SideBuffer + CentreXs[ Column ], Row * ( RowHeight + RowSpacing ) + RowHeight * 0.5f );
		}

		public Vector2 GetBuffer()
		{
			return new Vector2( SideBuffer, RowSpacing );
		}
	}
}
