/*
 * Draws a language choice button in one of two styles chosen by UseFramesNotFlags: a flag sprite,
 * or a label inside a nine-slice frame. The constructor takes the source rectangle from
 * GetFlagRect and sets up the scales for touch or PC. UpdateFlagButton hit-tests the release tap,
 * the held touch and the mouse. It returns true for a press and leaves MouseIsOver set for the
 * draw that follows. The owner sets selected and tempSelected before each draw, and DrawFlagButton
 * picks the frame or flag look from those states. Tick is static, so every button shares the one
 * built by the most recent constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Input = GalvoVio.Input;
using GalvoVio.Localization;
using GalvoVio.Player;
using GalvoVio.Rendering;

namespace Spring.UI.LanguageSelect
{
	internal class FlagButton : GameObject
	{
		/// <summary>
		/// Created only for English. In flag mode it is drawn on top of the main flag, and its
		/// alpha is cycled on every update.
		/// </summary>
		GameObject OtherFlag;
		
		bool selected = false;
		bool tempSelected = false;
		
		/// <summary>
		/// Each constructor replaces this shared object, so its scale comes from whichever button
		/// was constructed last.
		/// </summary>
		static GameObject Tick;
		bool MouseIsOver = false;
		
		
		/// <summary>
		/// This is the hit-test and frame size in frame mode. The constructor multiplies it by
		/// scale, so a scale of 2 gives 400 x 60.
		/// </summary>
		Vector2 ButtonScale = new Vector2(200f, 30f);
		GameObjectNineSlice GreyFrame;
		GameObjectNineSlice GrayFrameMouseOver;
		GameObjectNineSlice GreenFrame;
		GameObjectNineSlice GreenFameMouseOver;
		GameObjectNineSlice AlphaGreenFrame;
		
		public Language language;
		
		bool UseFramesNotFlags = true;
		
		bool IsPC = false;

		public FlagButton(Language _language, bool _UseFramesNotFlags = true, 
		                             bool RescaleForPC = false)
		{
			IsPC = RescaleForPC;

			UseFramesNotFlags = _UseFramesNotFlags;
			
			language = _language;
			
			DrawRect = GetFlagRect( language);
			SetDrawOriginToCentre();
			
			if( language == Language.English)
			{
				//us flag goes over the uk flag
				OtherFlag = new GameObject();
				OtherFlag.DrawRect = new Rectangle(156, 215, 52, 37);
				OtherFlag.SetDrawOriginToCentre();
			}
			
			
			Tick = new GameObject();
			Tick.DrawRect = new Rectangle(27, 126, 11, 9);
			Tick.SetDrawOriginToCentre();
			
			Tick.scale = 5.0f;

			if( RescaleForPC)
			{
				Tick.scale = RenderMath.GetPixelSizeBestMatch( 3);
			}
                
			// The frame objects exist only in frame mode. They stay null in flag mode, where the
			// draw path never touches them.
			if( _UseFramesNotFlags)
			{
				// All frame variants share this factor: 3 on touch, or the best-match pixel size
				// for 2 on PC.
				float SingplayerFactor = 3f;

				if( RescaleForPC)
				{
					SingplayerFactor = RenderMath.GetPixelSizeBestMatch( 2f);
				}

				ButtonScale = new Vector2( 200f, 30f);
				// The four frames cut 21 x 21 source regions that differ only in X, one for each
				// combination of grey or green and normal or hovered.
				GreyFrame = new GameObjectNineSlice( new Rectangle( 394, 253, 21,
				                                                   21), 7, -1);
				
				GreyFrame.scale =SingplayerFactor;
				
				GrayFrameMouseOver = new GameObjectNineSlice( new Rectangle( 372,
				                                                            253, 21, 21), 7, -1);
				
				GrayFrameMouseOver.scale = SingplayerFactor;
				
				
				GreenFrame = new GameObjectNineSlice( new Rectangle( 350, 253,
				                                                    21, 21), 7, -1);

				GreenFrame.scale = SingplayerFactor;
				
				GreenFameMouseOver = new GameObjectNineSlice( new Rectangle( 328,
				                                                            253, 21, 21), 7, -1);

				GreenFameMouseOver.scale = SingplayerFactor;
				
				
				// The button's own scale, used for the label, is set here. On non-PC it is built
				// from the screen ratio and ultrawide multipliers.
				if (RescaleForPC)
				{
					scale = RenderMath.GetPixelSizeBestMatch( 1); //Its the original sized
				// size so need smaller scale
				}
				else
				{
					scale = RenderMath.GetPixelSizeBestMatch(2f * Galvovio.ScreenRationReductionMultiplier.Y * Galvovio.UltraWideSreenUpwardsMultiplier );

				}
				
				ButtonScale *= scale;
				
				// Same source as the hovered grey frame, but tinted (1, 1, 0) at half alpha. It is
				// drawn as an overlay when the button is temp-selected.
				AlphaGreenFrame = new GameObjectNineSlice( new Rectangle( 372,
				                                                         253, 21, 21), 7, -1);
				AlphaGreenFrame.SetAllColours( 1, 1, 0);
				AlphaGreenFrame.scale = SingplayerFactor;
				AlphaGreenFrame.fAlpha = 0.5f;
                
			}
		}
		
		public void SetSelected( bool _selected)
		{
			selected = _selected;
		}
		
		public void SetTempSelected( bool _tempSelected)
		{
			tempSelected = _tempSelected;
		}
		
		public bool UpdateFlagButton( float DeltaTime, Player player, Vector2 Offset)
		{
			bool WasMoused = false;
			
				if( OtherFlag != null)
				{
					OtherFlag.AlphaCycle( 2, 1, 0);
					OtherFlag.UpdateColours( DeltaTime);
				}
				
                
				// On non-PC, a finger that was over the button last frame and has now lifted
				// (touch X < 0) counts as a press. This must run before MouseIsOver is cleared
				// below.
				if( IsPC == false)
				{
					if( MouseIsOver)
					{
						if( player.touchinput.MultiTouchTouchLocations[0].X < 0)
						{
							MouseIsOver = false;
							WasMoused = true;
						}
					}
				}
				
				// Hover is rebuilt from scratch each update from touch and mouse, so it reflects
				// only this frame.
				MouseIsOver = false;
				
				#region test against release touch
				
				// A release inside the button counts as a press. Frame mode tests ButtonScale,
				// which already includes scale, at scale 1 with the height stretched by the screen
				// ratio. Flag mode tests DrawRect at the button's scale.
				if( player.touchinput.ReleaseTapArray[0].X > 0)
				{
					if( UseFramesNotFlags)
					{
						if( MathStuff.CheckPointCollision( true, vLocation + Offset, 1,
						                                  ButtonScale.X, ButtonScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y,
						                                  player.touchinput.ReleaseTapArray[0])
						   )
						{
							WasMoused = true;
						}
					}
					else
					{
						if( MathStuff.CheckPointCollision( true, vLocation + Offset,
						                                  scale, DrawRect.Width, DrawRect.Height,
						                                  player.touchinput.ReleaseTapArray[0])
						   )
						
						{
							WasMoused = true;
						}
					}
                    
				}
				
				#endregion
				
				#region test against TouchLocation
				
				// A touch held over the button marks it as hovered but does not press it.
				if( player.touchinput.MultiTouchTouchLocations[0].X > 0)
				{
					if( UseFramesNotFlags)
					{
						if( MathStuff.CheckPointCollision( true, vLocation + Offset, 1,
						                                  ButtonScale.X, ButtonScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y,
						                                  player.touchinput.MultiTouchTouchLocations[0])
						   )
						{
							MouseIsOver = true;
						}
					}
					else
					{
						if( MathStuff.CheckPointCollision( true, vLocation + Offset,
						                                  scale, DrawRect.Width, DrawRect.Height,
						                                  player.touchinput.MultiTouchTouchLocations[0])
						   )
						
						{
							MouseIsOver = true;
						}
					}
				}
				
				#endregion
				
                #region test against MousePosition
                
				// The mouse is tested on every update with no button check, so merely pointing at
				// the button sets hover.
				if( UseFramesNotFlags)
				{
                  if( MathStuff.CheckPointCollision( true, vLocation + Offset, 1,
				                                    ButtonScale.X, ButtonScale.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y,
				                                    Input.MouseStatus.MousePosition)
				   )
					{
						MouseIsOver = true;
					}
				}
				else
				{
					if( MathStuff.CheckPointCollision( true, vLocation + Offset,
	                                                  scale, DrawRect.Width, DrawRect.Height,
	                                                  Input.MouseStatus.MousePosition)
					   )
					
					{
						MouseIsOver = true;
					}
				}

				#endregion
				
				return WasMoused;
		}
		
		public void DrawFlagButton( Vector2 Offset, SpriteBatch spritebatch, Texture2D SocialUI)
		{
			// In frame mode, one of four frames is drawn according to hover and selected. Its size
			// is ButtonScale times the screen ratio on both axes.
			if( UseFramesNotFlags)
			{
				if( MouseIsOver)
				{
					if( selected)
					{
						GreenFameMouseOver.DrawGameObjectNineSlice( spritebatch, SocialUI, Offset + vLocation,
						                                           ButtonScale * Galvovio.ScreenRatioUpwardsMultiplier);
					}
					else
					{
						GrayFrameMouseOver.DrawGameObjectNineSlice( spritebatch, SocialUI, Offset + vLocation,
						                                           ButtonScale * Galvovio.ScreenRatioUpwardsMultiplier);
					}
					
					
					
				}
				else
				{
					if( selected)
					{
						GreenFrame.DrawGameObjectNineSlice( spritebatch, SocialUI, Offset + vLocation,
						                                   ButtonScale * Galvovio.ScreenRatioUpwardsMultiplier);
						
					}
					else
					{
						GreyFrame.DrawGameObjectNineSlice( spritebatch, SocialUI, Offset + vLocation,
						                                  ButtonScale * Galvovio.ScreenRatioUpwardsMultiplier);
						
					}
					
					// The temp-selected overlay is drawn only when the button is not hovered.
					if( tempSelected)
					{
						AlphaGreenFrame.DrawGameObjectNineSlice( spritebatch, SocialUI, Offset + vLocation,
						                                        ButtonScale * Galvovio.ScreenRatioUpwardsMultiplier);
					}
					
				}
				
				// When hovered, the label shifts by (2, 2). It is drawn at half the button's
				// scale.
				if( MouseIsOver)
				{
					Offset += new Vector2( 2, 2);
				}
				base.Draw( spritebatch, SocialUI, Offset,
				                                         scale / 2f, fAlpha);
			}
			else
			{
				// In flag mode, a hovered flag and its overlay flag are drawn 10% larger, and the
				// tick is drawn over the selected flag.
				float mul = 1f;
				
				
				if( MouseIsOver)
				{
					mul = 1.1f;
				}
				
				base.Draw( spritebatch, SocialUI, Offset,
				                                      	 scale * mul, fAlpha);


				if( OtherFlag != null)
				{
					OtherFlag.Draw( spritebatch, SocialUI, Offset + vLocation,
					                                        scale * mul, OtherFlag.fAlpha);
				}
				
				if(selected)
				{
					Tick.Draw( spritebatch, SocialUI, Offset + vLocation);
				}
			}
		}
		
		/// <summary>
		/// The tick is static, so rescaling it here changes it for every button.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation( 2.0f, false);
			
			if( OtherFlag != null)
			{
				OtherFlag.scale = scale;
				OtherFlag.DrawOrigin = DrawOrigin;
			}
			
			Tick.scale = scale * 2f;
		}
		
		/// <summary>
		/// Returns the source rectangle for the language in the current style. Russian, Chinese,
		/// Korean and Japanese share one flag-mode rectangle. Any language not listed falls to the
		/// default case, which returns a 51 x 37 rectangle in either style.
		/// </summary>
		Rectangle GetFlagRect( Language _language)
		{
			bool NewFrames = this.UseFramesNotFlags;
			
			// Every case and the default assign ret, so this initial value is always replaced.
			Rectangle ret = new Rectangle( 0,0,1,1);
			
			switch( _language)
			{
				
				#region english
			case Language.English:
				if( NewFrames)
				{
					ret = new Rectangle( 245, 318, 105, 30);
				}
				else
				{
                 ret = new Rectangle( 0, 215, 51, 37);
				}
				break;
				#endregion

				#region Hindi
			case Language.Hindi:
				if( NewFrames)
				{
					ret = new Rectangle( 208, 289, 76, 28);
				}
				else
				{
                 ret = new Rectangle( 208, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Turkish
			case Language.Turkish:
				if( NewFrames)
				{
					ret = new Rectangle( 0, 289, 103, 28);
				}
				else
				{
                 ret = new Rectangle( 312, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Urdu
			case Language.Urdu:
				if( NewFrames)
				{
					ret = new Rectangle( 104, 289, 103, 28);
				}
				else
				{
                 ret = new Rectangle( 260, 215, 51, 37);
				}
				break;
				#endregion
				
				#region French
			case Language.French:
				if( NewFrames)
				{
					ret = new Rectangle( 0, 356, 129, 27);
				}
				else
				{
                 ret = new Rectangle( 364, 215, 51, 37);
				}
				break;

				#endregion
				
				#region Spanish
			case Language.Spanish:
				if( NewFrames)
				{
					ret = new Rectangle( 0, 318, 118, 37);
				}
				else
				{
                 ret = new Rectangle( 104, 215, 51, 37);
				}
				break;
				#endregion
				
				#region German
			case Language.German:
				if( NewFrames)
				{
					ret = new Rectangle( 119, 318, 125, 34);
				}
				else
				{
                 ret = new Rectangle( 52, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Portuguese
			case Language.Portuguese:
				if( NewFrames)
				{
					ret = new Rectangle( 130, 353, 125, 23);
				}
				else
				{
                 ret = new Rectangle( 416, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Russian
			case Language.Russian:
				if( NewFrames)
				{
					ret = new Rectangle( 285, 289, 71, 27);
				}
				else
				{
                 ret = new Rectangle( 468, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Chinese
			case Language.Chinese:
				if( NewFrames)
				{
					ret = new Rectangle( 0, 384, 163, 35);
				}
				else
				{
                 ret = new Rectangle( 468, 215, 51, 37);
				}
				break;
				#endregion
				
				#region Korean
			case Language.Korean:
				if( NewFrames)
				{
					ret = new Rectangle( 164, 377, 170, 43);
				}
				else
				{
                 ret = new Rectangle( 468, 215, 51, 37);
				}
				break;
				#endregion
			case Language.Japanese:
				if( NewFrames)
				{
					ret = new Rectangle( 256, 349, 120, 24);
				}
				else
				{
                 ret = new Rectangle( 468, 215, 51, 37);
				}
				break;
			default:
                 ret = new Rectangle( 356, 215, 51, 37);
				break;
			}
			
			return ret;
		}
	}
}
