/*
 * Lays out table columns from left to right. GetCentrePoint is called once per column in order,
 * advancing ThisX by each width and returning that column's centre.
 */
using Microsoft.Xna.Framework;
using GalvoVio.Rendering;
namespace Spring.UI.Column
{
	internal class ColumnEntry
	{
		public ColumnEntry(float _WidthAsPercent, bool _ForceSquare)
		{
			this.WidthAsPercent = _WidthAsPercent * 0.01f;
			this.ForceSquare = _ForceSquare;
		}

		public float GetCentrePoint(float WholeLength, ref float ThisX, bool IsLastEntry, bool AutoPad, out float VScaleWith, ref int ForcedSquaresRemaining, int ThisIndex, int TotalEntries, float XWidthOfOneSquare)
		{
			float VScaleWidthVal = XWidthOfOneSquare;
			if (this.ForceSquare)
			{
				VScaleWith = XWidthOfOneSquare;
				ForcedSquaresRemaining--;
			}
			else
			{
				VScaleWidthVal = this.WidthAsPercent * WholeLength;
				if (AutoPad)
				{
					// When only this entry and the remaining square columns are left, this entry
					// takes whatever width remains after reserving room for those squares. Length
					// 1000, ThisX 300, square width 50 and 2 squares left give 1000 - (300 + 100)
					// = 600, centred at 600.
					if (TotalEntries - ThisIndex <= ForcedSquaresRemaining + 1)
					{
						VScaleWidthVal = WholeLength - (ThisX + XWidthOfOneSquare * (float)ForcedSquaresRemaining);
					}
					else if (IsLastEntry)
					{
						VScaleWidthVal = WholeLength - ThisX;
					}
				}
				VScaleWith = VScaleWidthVal;
			}
			float centrepoint = ThisX + VScaleWidthVal * 0.5f;
			ThisX += VScaleWidthVal;
			return centrepoint;
		}

		public Vector2 GetVScale()
		{
			return OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(this.Width, 40f), true, true, true);
		}

		public float WidthAsPercent;

		private float Width;

		public bool ForceSquare;
	}
}
