/*
 * Carries the content for one cell until a CellEntity is built from it. Each constructor fills
 * only the fields its cell kind needs and leaves the rest at their defaults. None of them sets
 * WillAlphaCycle, so it stays false unless assigned after construction.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Spring.UI.Cell
{
	public class CellInfo
	{
		public CellInfo(string _Text, TextJustification _textjustification)
		{
			this.textPosition = _textjustification;
			this.TextToDraw = _Text;
			this.celltype = CellType.Text;
		}

		public CellInfo(bool _IsChecked, CellType _celltype = CellType.CheckBox)
		{
			this.IsChecked = _IsChecked;
			this.celltype = _celltype;
		}

		public CellInfo(List<Rectangle> _rectangles, Texture2D _Texture, TextJustification _textjustification, float _ImageBaseScale, CellType _celltype = CellType.ToggleStateImage)
		{
			this.textPosition = _textjustification;
			this.rectangles = _rectangles;
			this.Texture = _Texture;
			this.celltype = _celltype;
			this.ImageBaseScale = _ImageBaseScale;
		}

		public string TextToDraw;

		public TextJustification textPosition;

		public CellType celltype;

		public List<Rectangle> rectangles;

		public Texture2D Texture;

		public float ImageBaseScale;

		public bool IsChecked;

		public bool WillAlphaCycle;
	}
}
