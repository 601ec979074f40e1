/*
 * Holds the colours and alpha settings that CellEntity.SetColourData applies to each cell it is
 * given; the colours are RGB Vector3 values.
 */
using Microsoft.Xna.Framework;
namespace Spring.UI.Colour
{
	public class TableColourData
	{
		public TableColourData(Vector3 _RowCellColour, Vector3 _HeadingCellColour, Vector3 _TextColour, Vector3 _HeadingTextColour, float _AlphaMain = 0.6f, float _AlphaDiff = 0.3f, bool _WillPingPongAlpha = true, bool _WillPingPongAlphaHorizontal = true)
		{
			this.RowCellColour = _RowCellColour;
			this.HeadingCellColour = _HeadingCellColour;
			this.TextColour = _TextColour;
			this.HeadingTextColour = _HeadingTextColour;
			this.AlphaMain = _AlphaMain;
			this.AlphaDiff = _AlphaDiff;
			// The _WillPingPongAlpha argument sets the vertical flag, which alternates alpha by
			// column; the constructor always overwrites the true initializers below.
			this.WillPingPongAlphaVertical = _WillPingPongAlpha;
			this.WillPingPongAlphaHorizontal = _WillPingPongAlphaHorizontal;
		}

		public Vector3 RowCellColour;

		public Vector3 HeadingCellColour;

		public Vector3 TextColour;

		public Vector3 HeadingTextColour;

		public float AlphaMain;

		public float AlphaDiff;

		public bool WillPingPongAlphaVertical = true;

		public bool WillPingPongAlphaHorizontal = true;
	}
}
