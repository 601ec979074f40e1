/*
 * Draws one table cell as a white-pixel sprite stretched to the cell size, holding text, a
 * checkbox or a toggle-state image picked from a CellInfo at construction. SetColourData sets
 * background and text colours and picks alpha by row and column parity, so neighbouring cells
 * shade alternately. SetPositionsOnRotate sets the cell's centre and size. UpdateCell's hit test
 * and DrawCell both read those values, each shifted by a caller-supplied Offset, so
 * SetPositionsOnRotate has to run before either gives useful results.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Objects;
using GalvoVio.Rendering;
using Spring.UI.Colour;
using Spring.UI.Components;
using Spring.UI.Themes;
namespace Spring.UI.Cell
{
	public class CellEntity : GameObject
	{
		/// <summary>
		/// Text is created for every cell kind, so the colour and rotate code can always write to
		/// it. HasText is settled before SetColourData runs, because that call reads it to decide
		/// whether to colour the text.
		/// </summary>
		public CellEntity(CellInfo cellInfo, bool _IsHeading, int _Row, int _Column, TableColourData tablecolourdata, Rectangle WhitePixelRect)
		{
			this.IsHeading = _IsHeading;
			this.Column = _Column;
			this.Row = _Row;
			this.Text = new GameObject();
			base.DrawRect = WhitePixelRect;
			base.SetDrawOriginToCentre();
			this.celltype = cellInfo.celltype;
			this.HasText = false;
			if (this.celltype == CellType.CheckBox)
			{
				this.HasCheckBox = true;
				this.checkbox = new CheckBox(WhitePixelRect, 1f);
				this.checkbox.SetTicked(cellInfo.IsChecked);
			}
			else if (this.celltype == CellType.Image)
			{
				// A plain Image cell builds no ImageComponent, so HasImage stays false and
				// ToggleImage, DrawCell and SetPositionsOnRotate reach the component only for
				// ToggleStateImage cells.
			}
			else if (this.celltype == CellType.ToggleStateImage)
			{
				this.HasImage = true;
				this.impagecomponent = new ImageComponent(cellInfo.rectangles, cellInfo.Texture, cellInfo.ImageBaseScale);
			}
			else
			{
				this.HasText = true;
				this.CellText = cellInfo.TextToDraw;
				if (CurrentTheme.RenderTextInCaps)
				{
					this.CellText = this.CellText.ToUpper();
				}
				this.TextWillAlphaPulse = cellInfo.WillAlphaCycle;
			}
			this.SetColourData(tablecolourdata);
			this.Text_Justification = cellInfo.textPosition;
		}

		public void ToggleImage(int Frame)
		{
			if (this.HasImage)
			{
				this.impagecomponent.ToggleImage(Frame);
			}
		}

		public void SetCheckBox(bool IsChecked)
		{
			if (this.HasCheckBox)
			{
				this.checkbox.SetTicked(IsChecked);
			}
		}

		public bool GetCheckBoxState()
		{
			return this.HasCheckBox && this.checkbox.IsTicked;
		}

		public string GetCurrentDisplayString()
		{
			if (this.HasText)
			{
				return this.CellText;
			}
			return " ";
		}

		public void SetColourData(TableColourData tablecolourdata)
		{
			base.SetAllColours(tablecolourdata.RowCellColour);
			// Even columns, or every column when vertical alternation is off, start at AlphaMain.
			// Odd columns start 0.1 lower and take AlphaDiff on even rows even if horizontal
			// alternation is off. With AlphaMain 0.6, AlphaDiff 0.3 and both flags on: column 0
			// row 1 gives 0.6, column 0 row 2 gives 0.3, column 1 row 1 gives 0.5 and column 1 row
			// 2 gives 0.2.
			if (this.Column % 2 == 0 || !tablecolourdata.WillPingPongAlphaVertical)
			{
				base.SetAlpha(tablecolourdata.AlphaMain);
				if (this.Row % 2 == 0 && tablecolourdata.WillPingPongAlphaHorizontal)
				{
					base.SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff);
				}
			}
			else
			{
				base.SetAlpha(tablecolourdata.AlphaMain - 0.1f);
				if (this.Row % 2 == 0)
				{
					base.SetAlpha(tablecolourdata.AlphaMain - tablecolourdata.AlphaDiff - 0.1f);
				}
			}
			// Heading cells swap only the colour; the alpha chosen above stays.
			if (this.IsHeading)
			{
				base.SetAllColours(tablecolourdata.HeadingCellColour);
			}
			if (this.HasText)
			{
				if (this.IsHeading)
				{
					this.Text.SetAllColours(tablecolourdata.HeadingTextColour);
					return;
				}
				this.Text.SetAllColours(tablecolourdata.TextColour);
			}
		}

		public bool UpdateCell(Player player, Vector2 Offset)
		{
			bool HasThisCellBeenPushed = false;
			// A release X of zero or less counts as no release this frame; otherwise the point is
			// tested against a vScale-sized area at the cell's offset location.
			if (player.touchinput.ReleaseTapArray[0].X > 0f && MathStuff.CheckPointCollision(true, Offset + this.vLocation, 1f, this.vScale.X, this.vScale.Y, player.touchinput.ReleaseTapArray[0]))
			{
				HasThisCellBeenPushed = true;
			}
			return HasThisCellBeenPushed;
		}

		public void DrawCell(Vector2 Offset, Texture2D SpriteSheet, SpringFont pixelfont, SpriteBatch pointspritebatch)
		{
			this.Draw(pointspritebatch, SpriteSheet, Offset, this.vScale);
			if (this.HasImage)
			{
				this.impagecomponent.DrawImageComponent(Offset + this.vLocation, pointspritebatch);
			}
			if (this.HasCheckBox)
			{
				this.checkbox.DrawCheckBox(pointspritebatch, Offset + this.vLocation);
			}
			if (this.HasText)
			{
				float TextAlpha = 1f;
				// Pulsing text scales its alpha by 0.4 plus 0.4 times the slow flash value, so a
				// flash value running from 0 to 1 gives 0.4 to 0.8.
				if (this.TextWillAlphaPulse)
				{
					TextAlpha = 0.4f + FlashingAlpha.Slow.fAlpha * 0.4f;
				}
				// Only Centre and Left justification draw text; any other value leaves the cell
				// without text.
				if (this.Text_Justification == TextJustification.Centre)
				{
					TextFunctions.DrawJustifiedText(this.CellText, this.Text.scale, this.vLocation + this.Text.vLocation + Offset, this.Text.GetColour(), this.Text.fAlpha * TextAlpha, pixelfont, pointspritebatch, false, false);
					return;
				}
				if (this.Text_Justification == TextJustification.Left)
				{
					TextFunctions.DrawTextWithDropShadow(this.CellText, this.Text.scale, this.vLocation + this.Text.vLocation + Offset, this.Text.GetColour(), this.Text.fAlpha * TextAlpha, pixelfont, pointspritebatch, CurrentTheme.RenderTextInCaps);
				}
			}
		}

		public Vector2 GetCellDimension()
		{
			// Cells without text report zero here, even though they still have a drawn size.
			Vector2 cell_Dims = Microsoft.Xna.Framework.Vector2.Zero;
			if (this.HasText)
			{
				cell_Dims = this.vScale;
			}
			return cell_Dims;
		}

		public float GetCellWidth()
		{
			return this.vScale.X;
		}

		public void SetPositionsOnRotate(Vector2 _vScale, Vector2 Location)
		{
			this.vLocation = Location;
			this.vScale = _vScale;
			this.Text.scale = OrientationMath.GetScaleToMatchRotation(3f, false);
			if (Orientation.IsLandscape)
			{
				this.Text.vLocation.Y = _vScale.Y * 0.1f;
			}
			else
			{
				this.Text.vLocation.Y = _vScale.Y * 0.1f;
			}
			// Left-justified text moves from the centre to the left edge, two text-scale units in,
			// and up by 0.35 of the height. A 200 by 40 cell at text scale 3 gives X = -100 + 6 =
			// -94 and Y = 4 - 14 = -10.
			if (this.Text_Justification == TextJustification.Left)
			{
				this.Text.vLocation.X = _vScale.X * -0.5f;
				this.Text.vLocation.X += this.Text.scale * 2f;
				this.Text.vLocation.Y -= this.vScale.Y * 0.35f;
			}
			if (this.HasImage)
			{
				this.impagecomponent.SetPositionsOnRotate();
			}
			if (this.HasCheckBox)
			{
				this.checkbox.SetPosutionsOnRotate();
			}
		}

		private GameObject Text;

		private Vector2 vScale;

		private string CellText;

		private bool TextWillAlphaPulse;

		private int Row;

		private int Column;

		private bool IsHeading;

		private TextJustification Text_Justification;

		private CellType celltype;

		private bool HasText;

		private ImageComponent impagecomponent;

		private bool HasImage;

		private bool HasCheckBox;

		private CheckBox checkbox;
	}
}
