/*
 * Holds an on-screen keypad. The default is an 11-key numeric layout; PartialAlphaNumeric gives 24
 * keys, letters followed by the same digit keys. UpdateKeyboardManager polls every key and keeps
 * the pressed key's position index, character and backspace flag. SetPositionsOnRotate lays the
 * keys out in a grid whose scale follows the orientation.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.Rendering;
using GalvoVio.Player;
using Spring.UI.Themes;
using Spring.UI.ButtonNew;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Panel;

namespace Spring.UI.Keyboard
{
	enum SUIKeyboardType
	{
		Numeric,
		PartialAlphaNumeric,
		ALPHA
	}
	
	class Keyboard
	{
		Key[] keys;

		public char PressedCharacter;
		public bool PressedDelete;

		public Keyboard( SUIKeyboardType _keyboardtype = SUIKeyboardType.Numeric )
		{
			keys = new Key[ 11 ];
			if( _keyboardtype == SUIKeyboardType.PartialAlphaNumeric )
			{
				keys = new Key[ 20 ];
			}

			keys[ 0 ] = new Key( 0, '0', false, true, 0 );
			
			keys[ 1 ] = new Key( 1, '1', false, true, 1 );
			keys[ 2 ] = new Key( 2, '2', false, true, 2 );
			keys[ 3 ] = new Key( 3, '3', false, true, 3 );

			keys[ 4 ] = new Key( 4, '4', false, true, 4 );
			keys[ 5 ] = new Key( 5, '5', false, true, 5 );
			keys[ 6 ] = new Key( 6, '6', false, true, 6 );

			keys[ 7 ] = new Key( 7, '7', false, true, 7 );
			keys[ 8 ] = new Key( 8, '8', false, true, 8 );
			keys[ 9 ] = new Key( 9, '9', false, true, 9 );

			// Slot 10 is the extra key that the numeric layout places to the right of 0 on the
			// bottom row.
			keys[ 10 ] = new Key( 10, '0', true, true, 10 );

			//set this up for alapha numaric version
			if( _keyboardtype == SUIKeyboardType.PartialAlphaNumeric )
			{
				// Replaces the numeric array built above with the 24-key layout, so the keys
				// created earlier are discarded.
				keys = new Key[ 24 ];

				//keys 0 - 12
				keys[ 0 ] = new Key( 0, 'a', false, false, -1 );
				keys[ 1 ] = new Key( 1, 'b', false, false, -1 );
				keys[ 2 ] = new Key( 2, 'c', false, false, -1 );

				keys[ 3 ] = new Key( 3, 'd', false, false, -1 );
				keys[ 4 ] = new Key( 4, 'e', false, false, -1 );
				keys[ 5 ] = new Key( 5, 'f', false, false, -1 );

				keys[ 6 ] = new Key( 6, 'g', false, false, -1 );
				keys[ 7 ] = new Key( 7, 'h', false, false, -1 ); 
				keys[ 8 ] = new Key( 8, 'j', false, false, -1 );

				keys[ 9 ] = new Key( 9, 'k', false, false, -1 );
				keys[ 10 ] = new Key( 10, 'n', false, false, -1 );

				keys[ 11 ] = new Key( 11, 'p', false, false, -1 );
				keys[ 12 ] = new Key( 12, 'q', false, false, -1 );

				//then the numeric keys and backspace
				keys[ 13 ] = new Key( 13, '0', false, true, 0 );

				keys[ 14 ] = new Key( 14, '1', false, true, 1 );
				keys[ 15 ] = new Key( 15, '2', false, true, 2 );
				keys[ 16 ] = new Key( 16, '3', false, true, 3 );

				keys[ 17 ] = new Key( 17, '4', false, true, 4 );
				keys[ 18 ] = new Key( 18, '5', false, true, 5 );
				keys[ 19 ] = new Key( 19, '6', false, true, 6 );

				keys[ 20 ] = new Key( 20, '7', false, true, 7 );
				keys[ 21 ] = new Key( 21, '8', false, true, 8 );
				keys[ 22 ] = new Key( 22, '9', false, true, 9 );

				keys[ 23 ] = new Key( 23, '0', true, true, 10 );
			}
		}

		//returns -1 if failure, positive index of pressed button if success
		public int UpdateKeyboardManager( Player player, Vector2 Offset, float DeltaTime, bool CanPressButtons, bool StringAtMaxLength )
		{
			// If several keys report a press in one update, the last one in array order wins.
			// PressedCharacter and PressedDelete keep their old values when nothing is pressed, so
			// they are meaningful only when the result is not -1.
			int Result = -1;
			for( int i = 0; i < keys.Length; i ++ )
			{
				if( keys[ i ].UpdateKey( Offset, player, DeltaTime, CanPressButtons, StringAtMaxLength ) == true )
                {
					Result = keys[ i ].ButtonPositionIndex;
					PressedCharacter = keys[ i ].ButtonCharacter;
					PressedDelete = keys[ i ].IsBackSpace;
				}
			}

			return Result;
		}

		public void DrawKeyboardManager( SpriteBatch pointspritebatch, Vector2 Offset )
		{
			for( int i = 0; i < keys.Length; i ++ )
			{
				keys[ i ].DrawKey( pointspritebatch, Offset );
			}
		}

		void RearrangeKeyboard()
		{
			int Width = 3;
			bool GottaCenterThatShite = false;
			int Add = 1;
			float MakeStringCenterVertical = 1f;
			// The 24-key layout uses six columns from index 0, shifted 2.5 units left so the
			// columns sit at -2.5 to +2.5 units. The numeric layout uses three columns from index
			// 1, shifted one unit so they sit at -1, 0 and +1.
			if( keys.Length == 24 )
			{
				Width = 6;
				Add = 0;
				GottaCenterThatShite = true;
				MakeStringCenterVertical = 2.5f;
			}

			for( int i = Add; i < keys.Length; i ++ )
			{
				float RatioApplied = 1f; if( Orientation.IsLandscape == true ) RatioApplied = Galvovio.ScreenRationReductionMultiplier.Y;
				keys[ i ].scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation( 3f * RatioApplied );
				float Unit = keys[ i ].scale * 28f;
				// Column and row come from the position index minus Add. In the numeric layout, a
				// key with ButtonPositionIndex 5 gives (5-1) % 3 = 1 and (5-1) / 3 = 1, the grid's
				// middle. With scale 3 a unit is 84, so its X is 84 - 84 = 0.
				float XMul = (float)( keys[ i ].ButtonPositionIndex - Add ) % (float)Width;
				keys[ i ].vLocation.X = Unit * XMul;
				int YMul = ( keys[ i ].ButtonPositionIndex - Add ) / Width;

				keys[ i ].vLocation.X -= Unit * MakeStringCenterVertical;
				
				keys[ i ].vLocation.Y = OrientationMath.GetVerticalBetweenObjects( Unit * YMul );
				keys[ i ].UpdateHighlightKeyScale();
			}

			// The numeric loop skips keys[0], so it is placed here in a fourth row using the scale
			// and X of keys[8]. keys[10] sits on the same row using those of keys[9].
			if( !GottaCenterThatShite )
			{
				keys[ 0 ].scale = keys[ 8 ].scale;
				keys[ 0 ].vLocation.X = keys[ 8 ].vLocation.X;
				keys[ 0 ].vLocation.Y = OrientationMath.GetVerticalBetweenObjects( keys[ 0 ].scale * 28f * 3f );
				keys[ 0 ].UpdateHighlightKeyScale();
				keys[ 10 ].scale = keys[ 9 ].scale;
				keys[ 10 ].vLocation.X = keys[ 9 ].vLocation.X;
				keys[ 10 ].vLocation.Y = keys[ 0 ].vLocation.Y;
				keys[ 10 ].UpdateHighlightKeyScale();
			}



		}

		public void SetPositionsOnRotate()
		{
			RearrangeKeyboard();
		}
	}
}
