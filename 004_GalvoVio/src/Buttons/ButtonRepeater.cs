namespace GalvoVio.Buttons
{

/// <summary>
/// Turns held directions into menu steps: a step on the frame a direction is first held, another
/// after FirstInterval, then one every RepeatInterval while it stays held.
/// </summary>
public class ButtonRepeater
{
	public float FirstInterval = 0.4f;
	public float RepeatInterval = 0.1f;

	float Timer;
	// 0 means the next held direction fires at once; above 0 it waits for the timer.
	int Cycle;
	DirectionPressed LastDirection = DirectionPressed.None;

	public ButtonRepeater ()
	{
	}
	/// <summary>
	/// Returns true on the frames a step fires, with its direction. Without diagonals a press is
	/// read in argument order: down, up, left, right.
	/// </summary>
	public bool UpdateMenuRepeats (float DeltaTime, out DirectionPressed Direction, bool DownHeld, bool UpHeld, bool LeftHeld, bool RightHeld, bool AllowDiagonals=false)
	{
		Direction = GetDirection (DownHeld, UpHeld, LeftHeld, RightHeld, AllowDiagonals);
		if (Direction == DirectionPressed.None) {
			ResetTimerAndCycle ();
			return false;
		}
		// Changing direction while held starts again with an instant step.
		if (Direction != LastDirection && LastDirection != DirectionPressed.None) {
			Cycle = 0;
		}
		LastDirection = Direction;
		if (Cycle == 0) {
			Cycle = 1;
			Timer = FirstInterval;
			return true;
		}
		Timer -= DeltaTime;
		if (Timer <= 0) {
			Cycle++;
			Timer += RepeatInterval;
			return true;
		}
		return false;
	}
	public void ResetTimerAndCycle ()
	{
		Timer = 0;
		Cycle = 0;
		LastDirection = DirectionPressed.None;
	}
	/// <summary>
	/// The next step waits for the first interval (or the repeat interval) instead of firing at
	/// once.
	/// </summary>
	public void ForceNonInstant (bool IsFirstInterval)
	{
		Cycle = 1;
		Timer = IsFirstInterval ? FirstInterval : RepeatInterval;
	}
	static DirectionPressed GetDirection (bool DownHeld, bool UpHeld, bool LeftHeld, bool RightHeld, bool AllowDiagonals)
	{
		if (AllowDiagonals && (DownHeld || UpHeld) && (LeftHeld || RightHeld)) {
			if (DownHeld)
				return LeftHeld ? DirectionPressed.DownLeft : DirectionPressed.DownRight;
			return LeftHeld ? DirectionPressed.UpLeft : DirectionPressed.UpRight;
		}
		if (DownHeld)
			return DirectionPressed.Down;
		if (UpHeld)
			return DirectionPressed.Up;
		if (LeftHeld)
			return DirectionPressed.Left;
		if (RightHeld)
			return DirectionPressed.Right;
		return DirectionPressed.None;
	}
}
}
