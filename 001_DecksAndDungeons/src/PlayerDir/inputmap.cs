/*
 * Turns one frame of controller, keyboard, mouse and mobile back-button state into three 37-slot
 * bool arrays (held, pressed this frame, released this frame), several stick vectors and a set of
 * single-key debug flags. Game code can then query numbered slots instead of devices.
 * UpdateInputMap must run once per frame before anything reads these fields. It writes controller
 * values and keyboard bindings into shared slots. An assignment with = replaces whatever an
 * earlier step set, while |= keeps it, so the order of the steps decides which device wins a slot.
 * CheckStick and QuickForceMoveDir both depend on LStickLastFrame, the one piece of direction
 * state kept between frames.
 */
using GalvoVio.Input;

using GalvoVio.Player;

using System;


using Microsoft.Xna.Framework;


using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Input.Touch;



using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Content;



using Microsoft.Xna.Framework.Media;







using DecksAndDungeons.PlayerDir.InputBinding;













namespace DecksAndDungeons.PlayerDir

{
	/// <summary>
	/// Public fields are overwritten on every UpdateInputMap call, so a value read before that call
	/// belongs to the previous frame.
	/// </summary>
	class InputMap

	{

	

		public bool DebugSpeedUpTapped;

		public bool DebugPauseTapped;

		public bool SlowDownPressed;

		public bool AutoScrollWorld;

		public bool AddInventoryTapped;

		public bool DebugSkipGameTapped;

		public bool FireWeapon;

		public bool DebugRotate;

		public bool DebugToggleTrackerHasBeenClaimed;

		public bool BackTapped;



		/// <summary>
		/// Set at the end of UpdateInputMap from the filtered left stick with Y negated and no
		/// keyboard input. It is a different field from MovementStick below, which keeps the
		/// stick's sign and takes keyboard overrides.
		/// </summary>
		public Vector2 Movementstick;



		// Hold/Press Events

		public bool[] HeldButtons;

		/// <summary>
		/// Reallocated on every update, so an array reference kept from an earlier frame still
		/// holds that frame's values.
		/// </summary>
		public bool[] PressedThisFrame;

		public bool[] ReleasedThisFrame;



		/// <summary>
		/// Compared with the current mouse position each update to detect movement; it starts at
		/// zero, so any nonzero position on the first call counts as movement.
		/// </summary>
		Vector2 MousePositionLastFrame = new Vector2 ();



		public Vector2 PointerLocation;



		public Vector2 LStick;

		public Vector2 MovementStick;

		public Vector2 CameraStick;

		public Vector2 ZoomStick;



		/// <summary>
		/// Snapped direction from the previous CheckStick call: either zero or a unit vector along
		/// a single axis.
		/// </summary>
		Vector2 LStickLastFrame;



		public bool CenterMouse;



		public float SpeedUpMouseMove;



		public MomentumMouseWheel momentumwheel = new MomentumMouseWheel();



		public void UpdateInputMap (GenericInput genericinput, float DeltaTime, Player player, UserKeyBindings userkeybindings)

		{

			// Always true, so each "|= holdbuttonsothermethods" below simply sets that slot to
			// true.
			bool holdbuttonsothermethods = true;

			// Slots run from 0 to 36; every index used below falls in that range.
			HeldButtons = new bool[37];

			ReleasedThisFrame = new bool[37];



			PressedThisFrame = new bool[37];



			// Keyboard state must be prepared before any PC_KeyState read further down.
			PC_KeyState.SetUpKeyboardState ();



			momentumwheel.UpdateMomentumMouseWheel (DeltaTime);



			SpeedUpMouseMove = genericinput.LTriggerAnalogueFilterred;



			PressedThisFrame [0] = genericinput.Controller_Xbox_A_PressedThisFrame;

			PressedThisFrame [1] = genericinput.Controller_Xbox_B_PressedThisFrame;

			PressedThisFrame [2] = genericinput.Controller_StartButtonPressedThisFrame;



			PressedThisFrame [10] = genericinput.Controller_DPadRightPressedThisFrame;

			PressedThisFrame [7] = genericinput.Controller_DPadDownPressedThisFrame;

			PressedThisFrame [8] = genericinput.Controller_DPadUpPressedThisFrame;

			PressedThisFrame [9] = genericinput.Controller_DPadLeftPressedThisFrame;



			// The stick half of these tests is a level rather than an edge, so slots 3 to 6 stay
			// true on every frame the stick leans that way, not only the first.
			PressedThisFrame [6] = ( genericinput.Controller_DPadRightPressedThisFrame||genericinput.LStick_Filtered.X>0);

			PressedThisFrame [3] = (genericinput.Controller_DPadDownPressedThisFrame || genericinput.LStick_Filtered.Y < 0);

			PressedThisFrame [4] = (genericinput.Controller_DPadUpPressedThisFrame || genericinput.LStick_Filtered.Y >0);

			PressedThisFrame [5] = (genericinput.Controller_DPadLeftPressedThisFrame || genericinput.LStick_Filtered.X<0);







			PressedThisFrame [13] = genericinput.Controller_Xbox_X_PressedThisFrame;

			PressedThisFrame [14] = genericinput.Controller_Xbox_Y_PressedThisFrame;



			// Slots 11 and 12 repeat A and B, the same buttons as slots 0 and 1.
			PressedThisFrame [11] = genericinput.Controller_Xbox_A_PressedThisFrame;

			PressedThisFrame [12] = genericinput.Controller_Xbox_B_PressedThisFrame;



			PressedThisFrame [34] = genericinput.Controller_L1_PressedThisFrame;

			PressedThisFrame [33] = genericinput.Controller_R1_PressedThisFrame;





			ReleasedThisFrame [0] = genericinput.Controller_Xbox_A_ButtonReleased;

			ReleasedThisFrame [1] = genericinput.Controller_Xbox_B_ButtonReleased;

			ReleasedThisFrame [2] = genericinput.Controller_StartButtonReleased;



			ReleasedThisFrame [10] = genericinput.Controller_DPadRightReleasedThisFrame;

			ReleasedThisFrame [7] = genericinput.Controller_DPadDownReleasedThisFrame;

			ReleasedThisFrame [8] = genericinput.Controller_DPadUpReleasedThisFrame;

			ReleasedThisFrame [9] = genericinput.Controller_DPadLeftReleasedThisFrame;



			ReleasedThisFrame [13] = genericinput.Controller_Xbox_X_ButtonReleased;

			ReleasedThisFrame [14] = genericinput.Controller_Xbox_Y_ButtonReleased;



			ReleasedThisFrame [11] = genericinput.Controller_Xbox_A_ButtonReleased;

			ReleasedThisFrame [12] = genericinput.Controller_Xbox_B_ButtonReleased;



			ReleasedThisFrame [35] = genericinput.Controller_Xbox_Y_ButtonReleased;



			PressedThisFrame [35] = genericinput.Controller_Xbox_Y_PressedThisFrame;



			HeldButtons [35] =genericinput.Controller_Xbox_Y_ButtonHeld;







			// Taken from R3's pressed-this-frame value, so this held slot is true for one frame
			// per press.
			HeldButtons [28] = genericinput.Controller_R3_PressedThisFrame;



			PressedThisFrame [28] = genericinput.Controller_R3_PressedThisFrame;





			// These copies are made before the keyboard checks, which may then overwrite single
			// components.
			LStick = genericinput.LStick_Filtered;



			ZoomStick = genericinput.RStick_Filtered;



			MovementStick = genericinput.LStick_Filtered;



			#region Keyboard_Move_Buttons







			#region Movement_From_Keyboard

			//up



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [2], false, true))

			{

				// Any key bound at index 2 forces Y to -1 on both vectors and sets held slot 32,
				// overriding the stick on that axis.
				LStick.Y = -1;

				MovementStick.Y = -1;

				HeldButtons [32] |= holdbuttonsothermethods;

			}



			//down

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [0], false, true))

			{

				LStick.Y = 1;

				HeldButtons [31] |= holdbuttonsothermethods;





				MovementStick.Y = 1;

			}



			//left

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [1], false, true))

			{

				LStick.X = -1;

				HeldButtons [29] |= holdbuttonsothermethods;





				MovementStick.X = -1;



				// With a vertical key also down, the vector is scaled, e.g. up then left gives
				// (-1,-1) * 0.75 = (-0.75,-0.75). LStick is not scaled and keeps the full -1 on
				// each axis.
				if (MovementStick.Y != 0)

				{

					MovementStick *= 0.75f;

				}

			}



			//right

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [3], false, true))

			{

				LStick.X = 1;

				HeldButtons [30] |= holdbuttonsothermethods;



				MovementStick.X = 1;



				if (MovementStick.Y != 0)

				{

					MovementStick *= 0.75f;

				}



			}


			#endregion



			// Bindings 10, 11, 13 and 14 drive slots 34, 33, 36 and 2 in all three arrays. The
			// controller's held values for these slots are ORed in later, so either device can
			// hold them.
			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [10], true, false))

			{

				HeldButtons [34] = true;



			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [10], true, false))

			{

				PressedThisFrame [34] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [10], false, false,true))

			{

				ReleasedThisFrame [34] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [11], true, false))

			{

				HeldButtons [33] = true;



			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [11], true, false))

			{

				PressedThisFrame [33] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [11], false, false,true))

			{

				ReleasedThisFrame [33] = true;

			}





			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [13], true, false))

			{

				HeldButtons [36] = true;



			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [13], true, false))

			{

				PressedThisFrame [36] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [13], false, false,true))

			{

				ReleasedThisFrame [36] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [14], true, false))

			{

				HeldButtons [2] = true;



			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [14], true, false))

			{

				PressedThisFrame [2] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [14], false, false,true))

			{

				ReleasedThisFrame [2] = true;

			}



			#endregion



			// Slots 36, 0, 1, 2, 33 and 34 use |= so the keyboard results above survive, while
			// slots 3 to 14 below use = and take the controller value alone.
			HeldButtons [36] |= genericinput.Controller_Xbox_X_ButtonHeld;



			HeldButtons [0] |= genericinput.Controller_Xbox_A_ButtonHeld;

			HeldButtons [1] |= genericinput.Controller_Xbox_B_ButtonHeld;



			HeldButtons [2] |= genericinput.Controller_StartButtonHeld;



			HeldButtons [10] = genericinput.Controller_DPadRightHeld;

			HeldButtons [7] = genericinput.Controller_DPadDownHeld;

			HeldButtons [8] = genericinput.Controller_DPadUpHeld;

			HeldButtons [9] = genericinput.Controller_DPadLeftHeld;



			HeldButtons [6] = (genericinput.Controller_DPadRightHeld || genericinput.LStick_Filtered.X>0);

			HeldButtons [3] = (genericinput.Controller_DPadDownHeld || genericinput.LStick_Filtered.Y<0);

			HeldButtons [4] = (genericinput.Controller_DPadUpHeld || genericinput.LStick_Filtered.Y >0);

			HeldButtons [5] = (genericinput.Controller_DPadLeftHeld || genericinput.LStick_Filtered.X < 0);





			HeldButtons [13] = genericinput.Controller_Xbox_X_ButtonHeld;

			HeldButtons [14] = genericinput.Controller_Xbox_Y_ButtonHeld;



			HeldButtons [11] = genericinput.Controller_Xbox_A_ButtonHeld;

			HeldButtons [12] = genericinput.Controller_Xbox_B_ButtonHeld;



			HeldButtons [34] |= genericinput.Controller_L1_ButtonHeld;

			HeldButtons [33] |= genericinput.Controller_R1_ButtonHeld;





			// Slots 29 to 32 OR together the keyboard, the d-pad and any stick lean, so no source
			// clears another.
			HeldButtons [32] |= genericinput.Controller_DPadDownHeld;

			HeldButtons [31] |= genericinput.Controller_DPadUpHeld;

			HeldButtons [29] |= genericinput.Controller_DPadLeftHeld;

			HeldButtons [30] |= genericinput.Controller_DPadRightHeld;



			HeldButtons [32] |=genericinput.LStick_Filtered.Y<0;

			HeldButtons [31] |= genericinput.LStick_Filtered.Y>0;

			HeldButtons [29] |= genericinput.LStick_Filtered.X<0;

			HeldButtons [30] |= genericinput.LStick_Filtered.X>0;



			PressedThisFrame [36] |= genericinput.Controller_Xbox_X_PressedThisFrame;




			// Slots 15 to 18 combine d-pad edges with the PC_KeyState direction presses.
			PressedThisFrame [18] = genericinput.Controller_DPadDownPressedThisFrame;

			PressedThisFrame [15] = genericinput.Controller_DPadLeftPressedThisFrame;

			PressedThisFrame [17] = genericinput.Controller_DPadRightPressedThisFrame;

			PressedThisFrame [16] = genericinput.Controller_DPadUpPressedThisFrame;





			PressedThisFrame [18] |= PC_KeyState.Down_Pressed;

			PressedThisFrame [15] |= PC_KeyState.Left_Pressed;

			PressedThisFrame [17] |= PC_KeyState.Right_Pressed;

			PressedThisFrame [16] |= PC_KeyState.Up_Pressed;





			HeldButtons [18] = genericinput.Controller_DPadDownHeld;

			HeldButtons [15] = genericinput.Controller_DPadLeftHeld;

			HeldButtons [17] = genericinput.Controller_DPadRightHeld;

			HeldButtons [16] = genericinput.Controller_DPadUpHeld;





			// A bound key marks the last press as a keyboard one while still setting
			// IsUsingController. A controller press or a nonzero left stick sets the same mode but
			// clears the keyboard flag.
			if (userkeybindings.AnyKeyPressed ())

			{

				GameFlags.IsUsingController = true;



				GameFlags.IsUsingMouse = false;

				GameFlags.LastButtonPressWasWithKeyboard = true;

			}

			else if (genericinput.AnyButtonPressedThisFrame || genericinput.LStick_Filtered != Vector2.Zero||userkeybindings.AnyKeyPressed())

			{

				GameFlags.IsUsingController = true;



				GameFlags.IsUsingMouse = false;

				GameFlags.LastButtonPressWasWithKeyboard = false;



				Console.WriteLine ("UseingCOntroller");

			}



			// Bindings 8, 9 and 12 feed slots 0, 1 and 35. If SwapABButtons is set, slots 0 and 1
			// are reassigned below from the controller alone, which replaces these keyboard
			// results.
			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [8], true, false, false) )

			{

				HeldButtons [0] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [8], true, false, false))

			{

				PressedThisFrame [0] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [8], false, false, true))

			{

				ReleasedThisFrame [0] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [9], true, false, false) )

			{

				HeldButtons [1] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [9], true, false, false))

			{

				PressedThisFrame [1] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [9], false, false, true))

			{

				ReleasedThisFrame [1] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [12], true, false, false) )

			{

				HeldButtons [35] = true;

			}



			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [12], true, false, false))

			{

				PressedThisFrame [35] = true;

			}

			if (PCKeyData.GetThisKeyState (userkeybindings.KeyUsed [12], false, false, true))

			{

				ReleasedThisFrame [35] = true;

			}



			// Runs after the controller and keyboard check, so any mouse movement this frame wins
			// and switches to mouse mode.
			if (MousePositionLastFrame != MouseStatus.MousePosition)

			{

				GameFlags.IsUsingController = false;

				GameFlags.IsUsingMouse = true;

			}



			MousePositionLastFrame = MouseStatus.MousePosition;





			// These = assignments must come before CheckStick, which ORs its one-shot stick
			// presses into the same slots 23 to 26.
			PressedThisFrame [24] = PC_KeyState.W_PressedThisFrame;

			PressedThisFrame [23] = PC_KeyState.A_PressedThisFrame;

			PressedThisFrame [25] = PC_KeyState.D_PressedThisFrame;

			PressedThisFrame [26] = PC_KeyState.S_PressedThisFrame;


			// Reads LStick, which already carries the keyboard overrides from above, so bound
			// direction keys also pass through the snapping.
			CheckStick ();



			// Held slots count any stick lean past the filter, while CheckStick's presses need at
			// least 0.75 on an axis.
			HeldButtons [24] = genericinput.LStick_Filtered.Y > 0;

			HeldButtons [23] = genericinput.LStick_Filtered.X < 0;

			HeldButtons [25] = genericinput.LStick_Filtered.X > 0;

			HeldButtons [26] = genericinput.LStick_Filtered.Y < 0;



			HeldButtons [24] |= PC_KeyState.W_Held;

			HeldButtons [23] |= PC_KeyState.A_Held;

			HeldButtons [25] |= PC_KeyState.D_Held;

			HeldButtons [26] |= PC_KeyState.S_Held;





			// Number keys 1 to 4 map straight to slots 19 to 22, with no controller equivalent.
			PressedThisFrame [19] = PC_KeyState.One_PressedThisFrame;

			PressedThisFrame [20] = PC_KeyState.Two_PressedThisFrame;

			PressedThisFrame [21] = PC_KeyState.Three_PressedThisFrame;

			PressedThisFrame [22] = PC_KeyState.Four_PressedThisFrame;







			HeldButtons [19] = PC_KeyState.One__Held;

			HeldButtons [20] = PC_KeyState.Two__Held;

			HeldButtons [21] = PC_KeyState.Three__Held;

			HeldButtons [22] = PC_KeyState.Four__Held;



			// Example: a filtered stick of (0.3, 0.8) becomes (0.3, -0.8).
			Movementstick = genericinput.LStick_Filtered;

			Movementstick.Y = Movementstick.Y* -1;



			// A mobile back tap counts as a press of slot 1.
			PressedThisFrame[1] |= genericinput.mobilbuttonstate.MobileBackButtonIsTapped;





			// Swaps A and B in slots 0/1 and 11/12 across all three arrays, using = so earlier
			// values in those slots are discarded.
			if (FlagSettings.SwapABButtons)

			{

				PressedThisFrame [0] = genericinput.Controller_Xbox_B_PressedThisFrame;

				PressedThisFrame [1] = genericinput.Controller_Xbox_A_PressedThisFrame;



				PressedThisFrame [11] = genericinput.Controller_Xbox_B_PressedThisFrame;

				PressedThisFrame [12] = genericinput.Controller_Xbox_A_PressedThisFrame;



				ReleasedThisFrame [0] = genericinput.Controller_Xbox_B_ButtonReleased;

				ReleasedThisFrame [1] = genericinput.Controller_Xbox_A_ButtonReleased;



				ReleasedThisFrame [11] = genericinput.Controller_Xbox_B_ButtonReleased;

				ReleasedThisFrame [12] = genericinput.Controller_Xbox_A_ButtonReleased;



				HeldButtons [0] = genericinput.Controller_Xbox_B_ButtonHeld;

				HeldButtons [1] = genericinput.Controller_Xbox_A_ButtonHeld;



				HeldButtons [11] = genericinput.Controller_Xbox_B_ButtonHeld;

				HeldButtons [12] = genericinput.Controller_Xbox_A_ButtonHeld;





			}


			// Slot 27 is an "any" slot. The pressed flag is cleared first, and the held one starts
			// false in the fresh array; each is then set if any slot, 27 included, is true.
			PressedThisFrame [27] = false;

			for (int i = 0; i < HeldButtons.Length; i++)

			{

				if (PressedThisFrame [i])

				{

					PressedThisFrame [27] = true;

				}



				if (HeldButtons [i])

				{

					HeldButtons [27] = true;



				}



			}




			#region UnUsed_Input



			// Each of these flags reflects one key for this frame only; SlowDownPressed shares the
			// A key with slot 23.
			if (PC_KeyState.P_PressedThisFrame)

			{

				DebugPauseTapped = true;

			} else

			{

				DebugPauseTapped = false;

			}



			if (PC_KeyState.Plus_PressedThisFrame)

			{

				DebugSpeedUpTapped = true;

			} else

			{

				DebugSpeedUpTapped = false;

			}



		



			SlowDownPressed = PC_KeyState.A_PressedThisFrame;



			if (PC_KeyState.Enter_Pressed)

			{

				DebugSkipGameTapped = true;

			} else

			{

				DebugSkipGameTapped = false;

			}







			if (PC_KeyState.Spacebar_PressedThisFrame)

			{

				AutoScrollWorld = true;

			} else

			{

				AutoScrollWorld = false;

			}



			if (PC_KeyState.Q_PressedThisFrame)

			{

				FireWeapon = true;

			} else

			{

				FireWeapon = false;

			}



			if ( PC_KeyState.I_PressedThisFrame)

			{

				AddInventoryTapped = true;

			} else

			{

				AddInventoryTapped = false;

			}

			if (PC_KeyState.R_PressedThisFrame)

			{

				DebugRotate = true;

			} else

			{

				DebugRotate = false;

			}



			if (PC_KeyState.B_PressedThisFrame)

			{

				DebugToggleTrackerHasBeenClaimed = true;

			} else

			{

				DebugToggleTrackerHasBeenClaimed = false;

			}



			#endregion





		}



		/// <summary>
		/// Turns the left stick into one-shot directional presses. Axes under 0.75 are zeroed, the
		/// larger remaining axis wins, and a tie goes to Y. A press fires only when the snapped
		/// direction differs from last frame's. Example: (0.8, 0.9) keeps both axes, Y is larger
		/// and positive, so the result is (0,1). If LStickLastFrame.Y was not 1, slot 24 is
		/// pressed. Holding the same lean next frame gives no press, while returning to centre
		/// stores zero so the next push counts again.
		/// </summary>
		void CheckStick ()

		{

			Vector2 workingstick = LStick;



			if (Math.Abs (workingstick.X) < 0.75)

			{

				workingstick.X = 0;

			}



			if (Math.Abs (workingstick.Y) < 0.75)

			{

				workingstick.Y = 0;

			}



			Vector2 NewPress = Vector2.Zero;



			if (workingstick != Vector2.Zero)

			{

				// Equal magnitudes fail this test and fall through to the Y branches.
				if (Math.Abs (workingstick.X) > Math.Abs (workingstick.Y))

				{

					if (workingstick.X < 0)

					{

						workingstick = Vector2.Zero;

						workingstick.X = -1;



						if (LStickLastFrame.X != -1)

						{

							NewPress.X = -1;

						}



					} else

					{





						workingstick = Vector2.Zero;

						workingstick.X = 1;



						if (LStickLastFrame.X != 1)

						{

							NewPress.X = 1;

						}

					}

				} else if (workingstick.Y < 0)

				{

					workingstick = Vector2.Zero;

					workingstick.Y = -1;



					if (LStickLastFrame.Y != -1)

					{

						NewPress.Y = -1;

					}

				} else

				{

					workingstick = Vector2.Zero;

					workingstick.Y = 1;



					if (LStickLastFrame.Y != 1)

					{

						NewPress.Y = 1;

					}

				}

			}



			// Stored even when zero, which resets the edge detection once the stick returns inside
			// the 0.75 threshold.
			LStickLastFrame = workingstick;



			// Negative Y maps to slot 26 and positive Y to slot 24, the same slots used for S and
			// W.
			PressedThisFrame [26] |= NewPress.Y < 0;

			PressedThisFrame [23] |= NewPress.X < 0;

			PressedThisFrame [25] |= NewPress.X > 0;

			PressedThisFrame [24] |= NewPress.Y > 0;

		}



		/// <summary>
		/// When the debug flag allows it, repeats last frame's snapped stick direction as a fresh
		/// press on every call. It must follow UpdateInputMap in the frame, because that call
		/// replaces the arrays.
		/// </summary>
		public void QuickForceMoveDir ()

		{

			if (DebugFlags.AllowControllerHoldToMove)

			{

				PressedThisFrame [26] |= LStickLastFrame.Y < 0;

				PressedThisFrame [23] |= LStickLastFrame.X < 0;

				PressedThisFrame [25] |= LStickLastFrame.X > 0;

				PressedThisFrame [24] |= LStickLastFrame.Y > 0;

			}

		}





		/// <summary>
		/// True if any of the eight movement slots, 23 to 26 or 15 to 18, was pressed this frame.
		/// </summary>
		public bool PressedAnyMoveButton ()

		{

			if (PressedThisFrame [26] == true || PressedThisFrame [23] == true || PressedThisFrame [25] == true || PressedThisFrame [24] == true||

				PressedThisFrame[18] == true||PressedThisFrame[15] == true||PressedThisFrame[17] == true||PressedThisFrame[16] == true)

			{

				return true;



			} else

			{

				return false;

			}

		}



		/// <summary>
		/// The held counterpart of PressedAnyMoveButton, over the same eight slots.
		/// </summary>
		public bool HoldingAnyMoveButton ()

		{

			if (HeldButtons [26] == true || HeldButtons [23] == true || HeldButtons [25] == true || HeldButtons [24] == true||

				HeldButtons[18] == true||HeldButtons[15] == true||HeldButtons[17] == true||HeldButtons[16] == true)

			{

				return true;



			} else

			{

				return false;

			}

		}

		/// <summary>
		/// Clears touch input, Movementstick and the held and pressed arrays. ReleasedThisFrame,
		/// LStickLastFrame and the other stick fields keep their values until the next update.
		/// </summary>
		public void ClearAllInput(Player player) {
			player.player.touchinput.EmptyTouchInput(true);
			Movementstick = Vector2.Zero;
			HeldButtons = new bool[37];
			PressedThisFrame = new bool[37];
		}

	}



}
