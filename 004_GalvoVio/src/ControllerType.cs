namespace GalvoVio
{

/// <summary>
/// Controller families that button icons and controller diagrams are drawn for. Count is the
/// sentinel for an unknown controller.
/// </summary>
public enum ControllerType
{
	NS,
	PS4,
	PC_XBox,
	PC_PS5,
	Generic,
	Count
}
}
