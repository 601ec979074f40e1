namespace GalvoVio.Buttons
{

/// <summary>
/// A direction from a pad, stick or key, also used as a facing. The first four are ordered left,
/// up, right, down (0 to 3) because callers index arrays with them.
/// </summary>
public enum DirectionPressed
{
	Left,
	Up,
	Right,
	Down,
	None,
	UpLeft,
	UpRight,
	DownLeft,
	DownRight
}
}
