/*
 * Static helpers that create headings, background frames and themed frames. CreateFrame chooses
 * the frame type from CurrentTheme.ButtonStyle. SIMPLE, SIMPLEOUTLINE and any unknown style give a
 * SimpleFrame, and NINE_SLICE gives a FrameBase.
 */
using Microsoft.Xna.Framework;
using Spring.UI;
using Spring.UI.Buttons;
using Spring.UI.Generic;
using Spring.UI.GenericUI.Background;
using Spring.UI.GenericUI;
using Spring.UI.Containers;
using Spring.UI.Themes;

namespace Spring.UI.Factory
{
	internal class FrameFactory
	{	
		/// <summary>
		/// Heading takes the colour before the width and height, so the arguments are reordered
		/// here.
		/// </summary>
		static public Heading
			CreateHeading
			(
				string text, 
				float width, 
				float height, 
				Vector3 panelcolour
			)
		{
			//may make this concrete.
			return new Heading(text,panelcolour,width,height);
		}
		
		static public BackgroundFrame
			CreateBackgroundFrame
			(
				float width, 
				float height, 
				Vector3 framecolour
			)
		{
			//may make this concrete.
			return new BackgroundFrame(width,height,framecolour);
		}
		
		public static Spring.UI.Interfaces.FrameInterface CreateFrame
			( 
				float width, 
				float height, 
				bool drawFromTopLeft = true
			 )
		{
			
			UIButtonStyle styleChoice = CurrentTheme.ButtonStyle;
			switch( styleChoice )
			{
				case UIButtonStyle.SIMPLE:
				{
					return new SimpleFrame(width,height,drawFromTopLeft);
				}
				
				// The outline style builds the same SimpleFrame as SIMPLE.
				case UIButtonStyle.SIMPLEOUTLINE:
				{
					return new SimpleFrame(width,height,drawFromTopLeft);
				}

				case UIButtonStyle.NINE_SLICE:
				{					
					// The width and height are packed into one size vector for the nine-slice
					// frame.
					return new FrameBase(new Vector2(width,height),true,drawFromTopLeft,4f );
				}
				default:
				{
					// Unknown styles fall back to the SIMPLE frame.
					goto case UIButtonStyle.SIMPLE;
				}
			}
		}
	}
}
