/*
 * Moves a selection index around a grid of Total cells laid out row by row, TotalPerRow to a row.
 * ButtonRepeater turns the held directions into discrete steps. On each step,
 * UpdateGridNavigatorMatrix moves SelectedIndex by one for left or right, or by a whole row for up
 * or down, but only if the result stays inside the grid. When the move is blocked and SetExitRow
 * has enabled that side, it reports the direction through ExitedGrid instead. The return value
 * says whether the selection moved.
 */
using System;
using GalvoVio.Buttons;

namespace GalvoVio.Input
{
	public class ControllerGridNavMatrix
	{
		ButtonRepeater repeater;
	
		public int SelectedIndex;
		public int TotalPerRow;

		int Total;
		public int TotalRows;

		bool ExitUp;
		bool ExitDown;
		bool ExitLeft;
		bool ExitRight;

		public ControllerGridNavMatrix (int _TotalPerRow,int _Total,int ForceSelectThis=-1)
		{
			TotalPerRow = _TotalPerRow;
			Total = _Total;
			// A default of -1 means no cell is selected yet; a Right step from -1 lands on cell 0.
			SelectedIndex = ForceSelectThis;
			repeater = new ButtonRepeater ();
			// Rows rounded up so a partial last row counts: Total 7 with 3 per row gives
			// ceil(2.33) = 3 rows.
			TotalRows = (int)Math.Ceiling ((float)Total / (float)TotalPerRow);
		}
        /// <summary>
        /// Call this if you want the grid matrix to return that we know it's trying to exit
        /// </summary>
		public void SetExitRow (DirectionPressed ExitByPressingTHisDirection) {
			switch (ExitByPressingTHisDirection) {
			case DirectionPressed.Up:
				{
					ExitUp = true;
					break;
				}
			case DirectionPressed.Down:
				{
					ExitDown = true;
					break;
				}
			case DirectionPressed.Left:
				{
					ExitLeft = true;
					break;
				}
			case DirectionPressed.Right:
				{
					ExitRight = true;
					break;
				}
			}
		}
		public void ForceNonInstant(bool IsFirstInterval)
		{
			repeater.ForceNonInstant (IsFirstInterval);
		}
		/// <summary>
		/// Call this to update the grid
		/// </summary>
		public bool UpdateGridNavigatorMatrix (bool UpHeld,bool DownHeld,bool LeftHeld,bool RightHeld,float DeltaTime,out DirectionPressed ExitedGrid,bool AllowDiagonals=false)
		{
			ExitedGrid = DirectionPressed.None;

			bool ChangedSelection = false;

			DirectionPressed Direction;
			// The repeater returns true only on frames where the held directions should fire a
			// step, so holding a direction produces repeated moves rather than one per frame.
			if (repeater.UpdateMenuRepeats (DeltaTime, out Direction,DownHeld,UpHeld,LeftHeld,RightHeld,AllowDiagonals)) {
				switch (Direction) {
				case DirectionPressed.Left:
					{
						// Left and Right step through the flat index, so Left from the first cell
						// of a row lands on the last cell of the row above.
						if (SelectedIndex > 0) {
							ChangedSelection = true;
							SelectedIndex -= 1;
						} else if (ExitLeft) {
							ExitedGrid = DirectionPressed.Left;
						}
						break;
					}
				case DirectionPressed.Right:
					{
						if (SelectedIndex < Total - 1) {
							ChangedSelection = true;
							SelectedIndex += 1;
						} else if (ExitRight) {
							ExitedGrid = DirectionPressed.Right;
						}
						break;
					}
				case DirectionPressed.Up:
					{
						// Up is allowed only when a full row exists above; otherwise the exit is
						// reported if enabled.
						if (SelectedIndex >= TotalPerRow) {
							ChangedSelection = true;
							SelectedIndex -= TotalPerRow;
						} else if (ExitUp) {
							ExitedGrid = DirectionPressed.Up;
						}
						break;
					}
				case DirectionPressed.Down:
					{
						// Down needs a full row's offset to stay below Total: with Total 7 and 3
						// per row, index 3 moves to 6, but index 4 fails the test (4 < 4 is false)
						// and stays or exits.
						if (SelectedIndex < Total - TotalPerRow) {
							ChangedSelection = true;
							SelectedIndex += TotalPerRow;
						} else if (ExitDown) {
							ExitedGrid = DirectionPressed.Down;
						}
						break;
					}
				}
			}
			return ChangedSelection;
		}
	}
}
