/*
 * Creates buttons to match the current theme's button style. CreateNewButton always builds a
 * newButtonBase 40 high. Its length comes from a preset unless the preset is COUNT, in which case
 * the caller's length is used. CreateButton picks the button type from the style, and every style
 * other than NINE_SLICE gets a SimpleButton.
 */
using Spring.UI;
using Spring.UI.Buttons;
using Spring.UI.ButtonNew;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Factory
{
	internal class ButtonFactory
	{	
		internal static float BUTTON_LENGTH_SMALL = 200;
		internal static float BUTTON_LENGTH_MEDIUM = 300;
		internal static float BUTTON_LENGTH_LONG = 400;	
		internal static float BUTTON_LENGTH_VERY_LONG = 600;	
		internal static float BUTTON_LENGTH_OVERRIDE = -1;
		internal static float BUTTON_LENGTH_SQUARE = -2;
		//a simple factory for easy creation of a button depending on the current theme style that is being used.
		internal static Spring.UI.ButtonNew.newButtonBase CreateNewButton( string text, DefaultButtonLength buttonLength = DefaultButtonLength.COUNT, float length = -1)
		{
			//lets figure out the size of the button first!
			//assume depends on the font , add buffer , scale accordingly
			float ButoonHeight = 40;
			// COUNT means no preset, so the length argument is kept. For example, COUNT with 250
			// gives 250, while MEDIUM gives 300 whatever length was passed.
			if(buttonLength != DefaultButtonLength.COUNT)
			{
				length = GetLengthOfButton(buttonLength,ButoonHeight );
			}
			
			UIButtonStyle styleChoice = CurrentTheme.ButtonStyle;
			return new newButtonBase(text, CurrentTheme.ButtonStyle, length, ButoonHeight);
		}
		
		private static float GetLengthOfButton( DefaultButtonLength defaultButtonLength, float ButoonHeight )
		{
			switch( defaultButtonLength )
			{
				// A plus button is square: its length equals the height, 40.
				case DefaultButtonLength.PLUS_BUTTON:
				{
					return ButoonHeight;
				}
				case DefaultButtonLength.SMALL:
				{
					return 200;
				}
				case DefaultButtonLength.MEDIUM:
				{
					return 300;
				}
				case DefaultButtonLength.LONG:
				{
					return 400;
				}
				case DefaultButtonLength.VERY_LONG:
				{
					return 600;
				}
			}
			// Any other preset, COUNT included, falls through to a length of 10.
			return 10;
		}

		public static ButtonInterface CreateButton( string text, DefaultButtonLength buttonLength, float length )
		{
			UIButtonStyle styleChoice = CurrentTheme.ButtonStyle;
			// SIMPLE ignores buttonLength and uses only length; NINE_SLICE passes both on.
			switch( styleChoice )
			{
				case UIButtonStyle.SIMPLE:
				{
					//no shadow.

					return new SimpleButton(text,length);
				}

				case UIButtonStyle.NINE_SLICE:
				{
					return new ButtonBase(text, buttonLength, length,50);
				}
				default:
				{
					// Any unrecognised style builds the same SimpleButton as SIMPLE.
					goto case UIButtonStyle.SIMPLE;
				}
			}

		}
	}
}
