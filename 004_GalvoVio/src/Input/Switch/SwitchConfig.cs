namespace GalvoVio.Input.Switch
{

/// <summary>
/// How a Switch player's controllers are held together.
/// </summary>
public enum SwitchConfig
{
	ProController,
	JoyConLeft,
	JoyConRight,
	JoyConPair,
	GoProController
}
}
