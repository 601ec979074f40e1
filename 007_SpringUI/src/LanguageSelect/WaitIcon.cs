/*
 * Animates the upper-cased localized wait text by adding one dot every 0.2 s through a fixed
 * cycle. SetNewText replaces the text and stops the animation. The text is drawn centred by the
 * position set in SetPositionsOnRotate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using Spring.UI.Localization;

namespace Spring.UI.LanguageSelect
{
	internal class WaitIcon : GameObject
	{
		float Timer = TimerDef;
		
		string BaseText;
		string Text;
		int CNt = 0;
		
		bool IsAniamting = false;
		
		static float TimerDef = 0.2f;
		
		public WaitIcon()
		{
			BaseText = TextDB.GetText( StringID.PleaseWait).ToUpper();

			Text = BaseText;
			CNt = 0;

			IsAniamting = true;
		}
		
		public void UpdateWaitIcon( float DeltaTime)
		{
			if( IsAniamting == true)
			{
				
                // The countdown is restarted at full length when it expires, and any overshoot is
                // dropped.
                Timer -= DeltaTime;
				
				if( Timer < 0)
				{
					CNt ++;
					
					Text = BaseText ;
					
					// Ticks 1 to 3 show BaseText followed by 1 to 3 dots.
					for( int i=0; i < CNt;i++)
					{
						Text += ".";
					}
					
					// Tick 4 shows a blank. Tick 5 resets the count to 0 and shows BaseText with
					// no dots, so the cycle length is 1 s.
					if(    CNt == 4)
					{
						Text = " ";
						
					}else if( CNt >= 5)
					{
						CNt = 0;
						
						Text = BaseText;
					}
					
					Timer = TimerDef ;
				}
			}
		}
		
		public void SetNewText( string _Text)
		{
			Text = _Text;
			
			IsAniamting = false;
		}

		public void DrawWaitIcon(Vector2 Location, SpriteBatch spritebatch, SpringFont springfont)
		{
			// The last argument passes BaseText with three dots.
			TextFunctions.DrawJustifiedText(   Text, 
			                               	 scale, vLocation + Location,
                                               GetColour(), fAlpha,   springfont,
                                               spritebatch, false, false, BaseText + "...");
		}


		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation( 4f);
			vLocation = new Vector2( 512, 300);
		}
	}
}
