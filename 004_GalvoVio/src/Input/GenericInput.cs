/*
 * Turns one gamepad's raw state into flat per-frame flags that game code reads directly. Each
 * update hands the new GamePadState to a GamePadState_PreMap, which keeps it beside the previous
 * one. Every flag is then derived from that pair, so "pressed" and "released" come from comparing
 * the two frames. The update must run once per frame, before any flag is read, and it also writes
 * the back flag into the MobileButtonState that InputMap reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using PadButtons = Microsoft.Xna.Framework.Input.Buttons;

namespace GalvoVio.Input
{

/// <summary>
/// One pad's buttons named the Xbox way, each as pressed this frame, held and released this
/// frame, plus its sticks and left trigger after the pad's dead zone.
/// </summary>
public class GenericInput
{
	/// <summary>
	/// Buttons whose press this frame sets AnyButtonPressedThisFrame; triggers and any button not
	/// listed here never count.
	/// </summary>
	static readonly PadButtons[] AnyButtons = {
		PadButtons.A, PadButtons.B, PadButtons.X, PadButtons.Y, PadButtons.Start, PadButtons.Back,
		PadButtons.LeftShoulder, PadButtons.RightShoulder, PadButtons.LeftStick, PadButtons.RightStick,
		PadButtons.DPadUp, PadButtons.DPadDown, PadButtons.DPadLeft, PadButtons.DPadRight
	};

	/// <summary>
	/// Holds this frame's state and the one before it; the edge flags below depend on that pair
	/// being shifted exactly once per update.
	/// </summary>
	public GamePadState_PreMap gamepadstate = new GamePadState_PreMap ();
	public MobileButtonState mobilbuttonstate = new MobileButtonState ();
	/// <summary>
	/// Fixed at construction; when false, the mobile back flag stays false whatever the pad does.
	/// </summary>
	bool UseMobileButtons;

	public bool Controller_Xbox_A_PressedThisFrame, Controller_Xbox_A_ButtonHeld, Controller_Xbox_A_ButtonReleased;
	public bool Controller_Xbox_B_PressedThisFrame, Controller_Xbox_B_ButtonHeld, Controller_Xbox_B_ButtonReleased;
	public bool Controller_Xbox_X_PressedThisFrame, Controller_Xbox_X_ButtonHeld, Controller_Xbox_X_ButtonReleased;
	public bool Controller_Xbox_Y_PressedThisFrame, Controller_Xbox_Y_ButtonHeld, Controller_Xbox_Y_ButtonReleased;
	public bool Controller_StartButtonPressedThisFrame, Controller_StartButtonHeld, Controller_StartButtonReleased;
	public bool Controller_DPadUpPressedThisFrame, Controller_DPadUpHeld, Controller_DPadUpReleasedThisFrame;
	public bool Controller_DPadDownPressedThisFrame, Controller_DPadDownHeld, Controller_DPadDownReleasedThisFrame;
	public bool Controller_DPadLeftPressedThisFrame, Controller_DPadLeftHeld, Controller_DPadLeftReleasedThisFrame;
	public bool Controller_DPadRightPressedThisFrame, Controller_DPadRightHeld, Controller_DPadRightReleasedThisFrame;
	/// <summary>
	/// The shoulders and the right stick click have no released flag; only the flags listed are
	/// ever written.
	/// </summary>
	public bool Controller_L1_PressedThisFrame, Controller_L1_ButtonHeld;
	public bool Controller_R1_PressedThisFrame, Controller_R1_ButtonHeld;
	public bool Controller_R3_PressedThisFrame;
	public bool AnyButtonPressedThisFrame;

	public Vector2 LStick_Filtered;
	public Vector2 RStick_Filtered;
	public float LTriggerAnalogueFilterred;

	public GenericInput (bool _UseMobileButtons)
	{
		UseMobileButtons = _UseMobileButtons;
	}
	public void UpdateGenericInput (PlayerIndex index)
	{
		// Polls the pad for that player; the overload below takes a state directly, so input can
		// be fed without reading a device.
		UpdateGenericInput (GamePad.GetState (index));
	}
	/// <summary>
	/// Example for A: up last frame and down now gives PressedThisFrame and Held true; down in both
	/// frames gives only Held; down last frame and up now gives only Released. Calling this twice
	/// in one frame makes both states equal, which clears every pressed and released flag.
	/// </summary>
	public void UpdateGenericInput (GamePadState NewState)
	{
		GamePadState_PreMap p = gamepadstate;
		p.SetState (NewState);

		Controller_Xbox_A_PressedThisFrame = p.PressedThisFrame (PadButtons.A);
		Controller_Xbox_A_ButtonHeld = p.Held (PadButtons.A);
		Controller_Xbox_A_ButtonReleased = p.Released (PadButtons.A);
		Controller_Xbox_B_PressedThisFrame = p.PressedThisFrame (PadButtons.B);
		Controller_Xbox_B_ButtonHeld = p.Held (PadButtons.B);
		Controller_Xbox_B_ButtonReleased = p.Released (PadButtons.B);
		Controller_Xbox_X_PressedThisFrame = p.PressedThisFrame (PadButtons.X);
		Controller_Xbox_X_ButtonHeld = p.Held (PadButtons.X);
		Controller_Xbox_X_ButtonReleased = p.Released (PadButtons.X);
		Controller_Xbox_Y_PressedThisFrame = p.PressedThisFrame (PadButtons.Y);
		Controller_Xbox_Y_ButtonHeld = p.Held (PadButtons.Y);
		Controller_Xbox_Y_ButtonReleased = p.Released (PadButtons.Y);
		Controller_StartButtonPressedThisFrame = p.PressedThisFrame (PadButtons.Start);
		Controller_StartButtonHeld = p.Held (PadButtons.Start);
		Controller_StartButtonReleased = p.Released (PadButtons.Start);

		Controller_DPadUpPressedThisFrame = p.PressedThisFrame (PadButtons.DPadUp);
		Controller_DPadUpHeld = p.Held (PadButtons.DPadUp);
		Controller_DPadUpReleasedThisFrame = p.Released (PadButtons.DPadUp);
		Controller_DPadDownPressedThisFrame = p.PressedThisFrame (PadButtons.DPadDown);
		Controller_DPadDownHeld = p.Held (PadButtons.DPadDown);
		Controller_DPadDownReleasedThisFrame = p.Released (PadButtons.DPadDown);
		Controller_DPadLeftPressedThisFrame = p.PressedThisFrame (PadButtons.DPadLeft);
		Controller_DPadLeftHeld = p.Held (PadButtons.DPadLeft);
		Controller_DPadLeftReleasedThisFrame = p.Released (PadButtons.DPadLeft);
		Controller_DPadRightPressedThisFrame = p.PressedThisFrame (PadButtons.DPadRight);
		Controller_DPadRightHeld = p.Held (PadButtons.DPadRight);
		Controller_DPadRightReleasedThisFrame = p.Released (PadButtons.DPadRight);

		Controller_L1_PressedThisFrame = p.PressedThisFrame (PadButtons.LeftShoulder);
		Controller_L1_ButtonHeld = p.Held (PadButtons.LeftShoulder);
		Controller_R1_PressedThisFrame = p.PressedThisFrame (PadButtons.RightShoulder);
		Controller_R1_ButtonHeld = p.Held (PadButtons.RightShoulder);
		Controller_R3_PressedThisFrame = p.PressedThisFrame (PadButtons.RightStick);

		// Reset before OR-ing so the flag does not carry over from last frame; it ends true if at
		// least one listed button went down.
		AnyButtonPressedThisFrame = false;
		foreach (PadButtons button in AnyButtons) {
			AnyButtonPressedThisFrame |= p.PressedThisFrame (button);
		}

		// Stick and trigger values are copied as the GamePadState reports them, with no further
		// filtering here.
		LStick_Filtered = NewState.ThumbSticks.Left;
		RStick_Filtered = NewState.ThumbSticks.Right;
		LTriggerAnalogueFilterred = NewState.Triggers.Left;

		// On a phone the system back button reaches the game as the pad's Back button.
		mobilbuttonstate.MobileBackButtonIsTapped = UseMobileButtons && p.PressedThisFrame (PadButtons.Back);
	}
}
}
