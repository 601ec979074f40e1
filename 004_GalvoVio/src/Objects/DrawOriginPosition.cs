namespace GalvoVio
{

/// <summary>
/// Point of a GameObject's DrawRect that its location refers to.
/// </summary>
public enum DrawOriginPosition
{
	TopLeft,
	TopCentre,
	TopRight,
	Left,
	Centre,
	Right,
	BottomLeft,
	Bottom,
	BottomRight,
}

}
