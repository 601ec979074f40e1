/*
 * Groups a player's touch, generic and mapped input and refreshes them each frame in a fixed
 * order: touch first (player 0 only), then generic input polled for the XNA controller index, then
 * the InputMap built from that generic input, so the map reads the same frame's state. Player 0
 * also publishes its TouchInput through the static TouchInputRef. PlayerInputState holds two flags
 * and an empty SetInputMap.
 */
using Microsoft.Xna.Framework;
using GalvoVio.Input;
using GalvoVio;

namespace GalvoVio.Player
{
	public class Player
	{

		public static TouchInput TouchInputRef;
		public TouchInput touchinput;
		public InputMap inputmap;

		public int PlayerIndex;
		public GenericInput genericinput;
		PlayerIndex XnaIndex;
		public Player (int PlayerID,bool UseMobileButtons=true,bool UseController=true)
		{
			PlayerIndex = PlayerID;
			// Casts to XNA's PlayerIndex, so PlayerID 0 maps to PlayerIndex.One;
			// SetPlayerIndexForController can later change the controller without changing
			// PlayerIndex.
			XnaIndex = (PlayerIndex)(PlayerID);
			touchinput = new TouchInput ();
			genericinput = new GenericInput (UseMobileButtons);
			inputmap = new InputMap ();
		}
		public void SetPlayerIndexForController(int NewPlayerID)
		{
			XnaIndex = (PlayerIndex)(NewPlayerID);
		}
		public PlayerIndex GetPlayerIndexForController()
		{
			return XnaIndex;
		}
		public void UpdatePlayer (float DeltaTime)
		{
			
			if (PlayerIndex == 0) {
				touchinput.SetTouchInput (DeltaTime);
				TouchInputRef = touchinput;
			}
			genericinput.UpdateGenericInput (XnaIndex);

			// Must follow UpdateGenericInput so the map is built from this frame's input.
			inputmap.SetUp (genericinput);
		}
	}
	public class PlayerInputState
	{
		public bool ConfirmPressed;
		public bool BackbuttonPressed;
		public PlayerInputState ()
		{
		
		}
		public void SetInputMap(GalvoVio.Input.GamePadState_PreMap gamepadstates_premapped,int Player_Index,bool KeyboardSupportedForThisPlayer)
		{
		
		}

	}
}
