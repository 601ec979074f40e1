namespace GalvoVio.Input
{

/// <summary>
/// The menu actions a player's pad gives this frame, rebuilt from GenericInput each frame.
/// </summary>
public class InputMap
{
	public bool ConfirmPressed;
	public bool BackPressed;

	public void SetUp (GenericInput genericinput)
	{
		ConfirmPressed = genericinput.Controller_Xbox_A_PressedThisFrame;
		BackPressed = genericinput.Controller_Xbox_B_PressedThisFrame || genericinput.mobilbuttonstate.MobileBackButtonIsTapped;
	}
}
}
