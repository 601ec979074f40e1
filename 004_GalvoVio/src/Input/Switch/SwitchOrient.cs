/*
 * The grip orientation SwitchControllerStatus records for a Switch player's controller.
 */
namespace GalvoVio.Input.Switch
{

public enum SwitchOrient
{
	Vertical,
	Horizontal
}
}
