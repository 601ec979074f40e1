using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{

/// <summary>
/// Asks about one key in the keyboard state PC_KeyState holds for this frame.
/// </summary>
public class PCKeyData
{
	/// <summary>
	/// True when the key matches any of the asked states: pressed this frame, held, or released
	/// this frame. Keys.None is never down.
	/// </summary>
	public static bool GetThisKeyState (Keys key, bool PressedThisFrame, bool Held, bool Released=false)
	{
		return (PressedThisFrame && PC_KeyState.PressedThisFrame (key)) ||
			(Held && PC_KeyState.Held (key)) ||
			(Released && PC_KeyState.Released (key));
	}
}
}
