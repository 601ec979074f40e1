namespace GalvoVio.Input.Switch
{

/// <summary>
/// The controller layout and grip of one Switch player, read when picking button icons.
/// </summary>
public class SwitchControllerStatus
{
	public SwitchConfig thisconfig;
	public SwitchOrient thisOrient;
}
}
