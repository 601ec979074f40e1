/*
 * Turns key presses into a bounded text entry with a blinking cursor and one OK button in a bottom
 * bar. Each update appends the pressed character or removes the last one, then recomputes
 * StringIsAtMaximum. The OK button is active only when the entry is full and differs from the code
 * given to SetYourOwnCode. SetPositionsOnRotate places keys, text and bar for the orientation and
 * replaces the constructor's starting position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using Spring.UI.Themes;
using Spring.UI.Panel;
using Spring.UI.ButtonNew;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;

namespace Spring.UI.Keyboard
{
	class KeyboardLayoutHolder
	{
		Keyboard keyboardlayoutmanager;
		public string CurrentString;

		TextDisplayForKeyboard textfisplayforkeys;

		Vector2 Position;
		int MaxCharacters;
		//control a cursor in the string entry.
		float CursorTimer;
		public bool StringIsAtMaximum;

		Vector2 ExtraOffsetBetweenKeysAndText;
		Vector2 DDITIONALOffset;

		BottomBarButtonManager bottombuttonmanager;
		string MyFriendCode;
		SUIKeyboardType keyboardtype;
		public KeyboardLayoutHolder( int _MaxCharacters, PanelBase rootPanel, SUIKeyboardType _keyboardtype = SUIKeyboardType.Numeric )
		{
			keyboardtype = _keyboardtype;
			MyFriendCode = "----------";
			keyboardlayoutmanager = new Keyboard( _keyboardtype );
			Position = new Vector2( rootPanel.GetPanelStartX() * 0.5f, rootPanel.GetPanelCenterY() );
			textfisplayforkeys = new TextDisplayForKeyboard( _MaxCharacters );

			MaxCharacters = _MaxCharacters;
			CurrentString = "";
			StringIsAtMaximum = false;

			List<string> buttonnames = new List<string>();
			buttonnames.Add( TextDB.GetText( StringID.OK ) );
			bottombuttonmanager = new BottomBarButtonManager( buttonnames, rootPanel );
		}

		public void SetYourOwnCode( string code )
		{
			MyFriendCode = code;
		}

		public void ClearEntry()
		{
			CurrentString = string.Empty;
			StringIsAtMaximum = false;
			bottombuttonmanager.Deactivate();
		}

		//returns if a number was pressed
		public bool UpdateKeyLayoutHolder( Player player, Vector2 Offset, float DeltaTime, out bool PressedConfirm )
		{
			PressedConfirm = false;
			bool NumberWasPressed = false;
			// Keys are told when the string is full, and they are updated at the same combined
			// offset that DrawKeyLayoutHolder uses to draw them.
			int PressedIndex = keyboardlayoutmanager.UpdateKeyboardManager( player, Offset + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset, DeltaTime, true, CurrentString.Length >= MaxCharacters );

			if( PressedIndex > -1 )
			{
				NumberWasPressed = true;
				// This runs before the bottom bar update below, so the bar reads the touch input
				// after it has been emptied.
				player.touchinput.EmptyTouchInput();
				// Restarting at 0.6 keeps the cursor hidden for about 0.4 seconds after each
				// press, since it only shows once the timer falls to 0.2.
				CursorTimer = 0.6f;
				//handle adding number
				if( !keyboardlayoutmanager.PressedDelete )
				{
					if( CurrentString.Length < MaxCharacters )
					{
						CurrentString += keyboardlayoutmanager.PressedCharacter.ToString();
					}
				}

				//handle setting backspace
				else
				{
					string TempString = "";
					// Copies all but the last character. On an empty string the loop runs zero
					// times and the entry stays empty.
					for( int i = 0; i < CurrentString.Length - 1; i ++ )
					{
						TempString += CurrentString[ i ].ToString();
					}
					CurrentString = TempString;
				}
				StringIsAtMaximum = CurrentString.Length == MaxCharacters;
				// With MaxCharacters 10, OK turns on at the tenth character unless the entry
				// equals MyFriendCode, and any delete turns it off again.
				if( StringIsAtMaximum == true && CurrentString != MyFriendCode )
				{
					bottombuttonmanager.Activate();
				}
				else
				{
					bottombuttonmanager.Deactivate();
				}
			}

			int ButtonPressIndex = -1;
			bottombuttonmanager.UpdateBottomBarButtonManager( player, DeltaTime, Offset, out ButtonPressIndex );
			if( ButtonPressIndex > -1 )
			{
				PressedConfirm = true;
			}

			CursorTimer -= DeltaTime;
			// The timer wraps back to 0.6, giving a 0.6-second blink cycle.
			if( CursorTimer < 0f )
			{
				CursorTimer = 0.6f;
			}

			return NumberWasPressed;
		}

		public void DrawKeyLayoutHolder( SpriteBatch pointspritebatch,
						   Texture2D spritesheet,
						   SpringFont springfont, 
						   Vector2 Offset )
		{
			keyboardlayoutmanager.DrawKeyboardManager( pointspritebatch, Offset + Position + ExtraOffsetBetweenKeysAndText + DDITIONALOffset );

			string TempString = CurrentString;
			// No cursor is added once the entry is full.
			if( CursorTimer <= 0.2f && TempString.Length < MaxCharacters )
			{
				TempString += "_";
			}
			textfisplayforkeys.DrawTextDisplayForKeyBoard( pointspritebatch, spritesheet, springfont, TempString, Offset + Position + DDITIONALOffset );

			bottombuttonmanager.DrawBottomBarButtonManager( Offset, springfont, pointspritebatch );
		}

		public void SetPositionsOnRotate( PanelBase rootPanel )
		{
			keyboardlayoutmanager.SetPositionsOnRotate();

			// Position.Y below also adds this offset, so keys sit two of these offsets plus
			// DDITIONALOffset from the panel centre, while the text sits one offset plus
			// DDITIONALOffset from it.
			ExtraOffsetBetweenKeysAndText = new Vector2( 0f, -50f );
			DDITIONALOffset = Vector2.Zero;

			if( Orientation.IsLandscape == false )
			{
				//I want these to be like.. FIXED amounts.
				ExtraOffsetBetweenKeysAndText.Y = -OrientationMath.GetVerticalBetweenObjects( 120f );
				DDITIONALOffset.Y = OrientationMath.GetVerticalBetweenObjects( 60f );
			}

			Position = new Vector2( rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() + ExtraOffsetBetweenKeysAndText.Y );
			textfisplayforkeys.SetPostionsOnRotate();

			bottombuttonmanager.SetPositionsOnRotate( rootPanel );
		}

	}
}
