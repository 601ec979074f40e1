/*
 * Keeps the whole keyboard's state for this frame and the one before in static fields, so every
 * caller sees the same snapshot. SetUpKeyboardState shifts the current state into the last one and
 * stores the new state. The edge queries compare the two states, and the named properties are
 * fixed-key shortcuts over those queries.
 */
using Microsoft.Xna.Framework.Input;

namespace GalvoVio.Input
{

/// <summary>
/// The keyboard as of the last SetUpKeyboardState call, once a frame. PressedThisFrame and
/// Pressed are true only on the frame a key goes down, Held while it is down, Released on the
/// frame it comes up.
/// </summary>
public class PC_KeyState
{
	/// <summary>
	/// Both start with no key down, so a key already held at the first update counts as pressed
	/// that frame.
	/// </summary>
	public static KeyboardState CurrentState;
	public static KeyboardState LastState;

	public static void SetUpKeyboardState ()
	{
		SetUpKeyboardState (Keyboard.GetState ());
	}
	/// <summary>
	/// Must run once per frame before any query: a second call in the same frame copies Current
	/// into Last, so every PressedThisFrame and Released result turns false.
	/// </summary>
	public static void SetUpKeyboardState (KeyboardState NewState)
	{
		LastState = CurrentState;
		CurrentState = NewState;
	}
	/// <summary>
	/// Example: Space up last frame and down now gives true here and in Held; on the next frame,
	/// still down, only Held stays true.
	/// </summary>
	public static bool PressedThisFrame (Keys key)
	{
		return CurrentState.IsKeyDown (key) && LastState.IsKeyUp (key);
	}
	public static bool Held (Keys key)
	{
		return CurrentState.IsKeyDown (key);
	}
	public static bool Released (Keys key)
	{
		return CurrentState.IsKeyUp (key) && LastState.IsKeyDown (key);
	}

	public static bool A_PressedThisFrame { get { return PressedThisFrame (Keys.A); } }
	public static bool B_PressedThisFrame { get { return PressedThisFrame (Keys.B); } }
	public static bool D_PressedThisFrame { get { return PressedThisFrame (Keys.D); } }
	public static bool I_PressedThisFrame { get { return PressedThisFrame (Keys.I); } }
	public static bool P_PressedThisFrame { get { return PressedThisFrame (Keys.P); } }
	public static bool Q_PressedThisFrame { get { return PressedThisFrame (Keys.Q); } }
	public static bool R_PressedThisFrame { get { return PressedThisFrame (Keys.R); } }
	public static bool S_PressedThisFrame { get { return PressedThisFrame (Keys.S); } }
	public static bool W_PressedThisFrame { get { return PressedThisFrame (Keys.W); } }
	/// <summary>
	/// The digit shortcuts read the top-row number keys (D1 to D4), not the number pad.
	/// </summary>
	public static bool One_PressedThisFrame { get { return PressedThisFrame (Keys.D1); } }
	public static bool Two_PressedThisFrame { get { return PressedThisFrame (Keys.D2); } }
	public static bool Three_PressedThisFrame { get { return PressedThisFrame (Keys.D3); } }
	public static bool Four_PressedThisFrame { get { return PressedThisFrame (Keys.D4); } }
	/// <summary>
	/// True for either the main-row plus/equals key or the number pad's Add key.
	/// </summary>
	public static bool Plus_PressedThisFrame { get { return PressedThisFrame (Keys.OemPlus) || PressedThisFrame (Keys.Add); } }
	public static bool Spacebar_PressedThisFrame { get { return PressedThisFrame (Keys.Space); } }
	public static bool Escape_PressedThisFrame { get { return PressedThisFrame (Keys.Escape); } }
	/// <summary>
	/// The Enter and arrow Pressed properties use the same one-frame edge check as the ThisFrame
	/// ones.
	/// </summary>
	public static bool Enter_Pressed { get { return PressedThisFrame (Keys.Enter); } }
	public static bool Up_Pressed { get { return PressedThisFrame (Keys.Up); } }
	public static bool Down_Pressed { get { return PressedThisFrame (Keys.Down); } }
	public static bool Left_Pressed { get { return PressedThisFrame (Keys.Left); } }
	public static bool Right_Pressed { get { return PressedThisFrame (Keys.Right); } }

	public static bool A_Held { get { return Held (Keys.A); } }
	public static bool D_Held { get { return Held (Keys.D); } }
	public static bool S_Held { get { return Held (Keys.S); } }
	public static bool W_Held { get { return Held (Keys.W); } }
	public static bool One__Held { get { return Held (Keys.D1); } }
	public static bool Two__Held { get { return Held (Keys.D2); } }
	public static bool Three__Held { get { return Held (Keys.D3); } }
	public static bool Four__Held { get { return Held (Keys.D4); } }
	public static bool Up_Held { get { return Held (Keys.Up); } }
	public static bool Down_Held { get { return Held (Keys.Down); } }
	public static bool LeftAlt_Held { get { return Held (Keys.LeftAlt); } }

	public static bool LShift_Released { get { return Released (Keys.LeftShift); } }
}
}
