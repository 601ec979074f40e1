using Microsoft.Xna.Framework.Input;
using PadButtons = Microsoft.Xna.Framework.Input.Buttons;

namespace GalvoVio.Input
{

/// <summary>
/// A pad's raw state for this frame and the last, before it is mapped to named inputs.
/// </summary>
public class GamePadState_PreMap
{
	public GamePadState CurrentState;
	public GamePadState LastState;

	public void SetState (GamePadState NewState)
	{
		LastState = CurrentState;
		CurrentState = NewState;
	}
	public bool PressedThisFrame (PadButtons button)
	{
		return CurrentState.IsButtonDown (button) && LastState.IsButtonUp (button);
	}
	public bool Held (PadButtons button)
	{
		return CurrentState.IsButtonDown (button);
	}
	public bool Released (PadButtons button)
	{
		return CurrentState.IsButtonUp (button) && LastState.IsButtonDown (button);
	}
}
}
