using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{

/// <summary>
/// The mouse as of this frame, shared by all callers. TouchInput updates it once a frame.
/// </summary>
public class MouseStatus
{
	public static Vector2 MousePosition;
	/// <summary>
	/// Wheel change since last frame, 120 per notch, positive when rolled away from the user.
	/// </summary>
	public static float ScrollWheelMovementThisFrame;
	public static bool LMouseDown;
	public static bool LMouseClicked;
	public static bool LMouseReleased;
	public static bool RMouseClicked;
	public static bool RMouseReleased;

	static MouseState LastState;

	public static void UpdateMouseStatus ()
	{
		SetMouseState (Mouse.GetState ());
	}
	public static void SetMouseState (MouseState NewState)
	{
		MousePosition = new Vector2 (NewState.X, NewState.Y);
		ScrollWheelMovementThisFrame = NewState.ScrollWheelValue - LastState.ScrollWheelValue;
		LMouseDown = NewState.LeftButton == ButtonState.Pressed;
		// Clicked and Released are true only on the frame the button changes.
		LMouseClicked = LMouseDown && LastState.LeftButton == ButtonState.Released;
		LMouseReleased = !LMouseDown && LastState.LeftButton == ButtonState.Pressed;
		RMouseClicked = NewState.RightButton == ButtonState.Pressed && LastState.RightButton == ButtonState.Released;
		RMouseReleased = NewState.RightButton == ButtonState.Released && LastState.RightButton == ButtonState.Pressed;
		LastState = NewState;
	}
}
}
