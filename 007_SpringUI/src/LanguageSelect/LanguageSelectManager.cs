/*
 * Shows one FlagButton per available language and lets the player switch language. Frame mode lays
 * the buttons out as a vertical list; flag mode uses a grid. Each update applies drag scrolling,
 * controller up/down/confirm and touch or mouse presses. Choosing a language starts the font load
 * and shows a SwitchingLanguage overlay. While IsWaiting is set, input is skipped until springfont
 * reports the load is finished, then DidFlipLanguage is set. Update returns true when the menu
 * should close, from back or the close button. Draw re-syncs each button's selected states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Buttons;
using GalvoVio.Localization;
using GalvoVio.Player;
using Spring.UI.Generic;
using Spring.UI.GenericUI;

namespace Spring.UI.LanguageSelect
{
	using System.Collections.Generic;

	using GalvoVio.Buttons;
	using GalvoVio.Lerp;

	public class LanguageSelectManager
	{
		FlagButton[] flagbuttons;
		bool IsWaiting;
		SwitchingLanguage switcher;
		
		CloseButton closebutton;
		
		public bool DidFlipLanguage;
		
		List<Language> availablelanguages;		

		public Language CurrentLanguage;
		
		public bool LanguageSwitched = false;
		
		ButtonRepeater repeater;
		
		int TempSelectedIndex = 0;
		
		int Gap = 100;
		
		LerpHandler_Float EXlerper;
		
		float MinY = 0;
		
		Vector2 DragOffset;

		LerpHandler_FloatArray lerparray;

        public LanguageSelectManager( Language _CurrentLanguage, List<Language> _availablelanguages, bool UseFramesNotFlags = true,
		                                int startYpos = 100, bool RescaleForPC = false, bool WillLerpOn = false)
		{
			if( WillLerpOn)
			{
				// One lerper per language. Draw multiplies each value by 1000 to slide that button
				// horizontally.
				lerparray = new LerpHandler_FloatArray(_availablelanguages.Count , 0.05f, 1f, 0f, 3f);
			}
            closebutton = new CloseButton( true);
			
			if( RescaleForPC)
			{
				closebutton.scale = RenderMath.GetPixelSizeBestMatch( 1f);
			}
			
			CurrentLanguage = _CurrentLanguage;
			availablelanguages = _availablelanguages;
			
			flagbuttons = new FlagButton[ availablelanguages.Count];
			
			// Col wraps after passing 5, so rows hold six flags. For example, i = 6 lands at Col
			// 0, Row 1, which is (128, 456).
			int MaxRow = 5;
			int Row = 0;
			int Col = 0;
			
			Gap = 100;
			
			if( RescaleForPC)
			{
				Gap = 50;
			}
			
			for( int i=0; i < availablelanguages.Count;i++)
			{
				flagbuttons[i] = new FlagButton( availablelanguages[i], UseFramesNotFlags, RescaleForPC);
				
				if( UseFramesNotFlags)
                {
					// With the default start of 100 and Gap 100, button 3 sits at Y 400. On PC the
					// gap halves to 50.
					flagbuttons[i].vLocation = new Vector2( 512, startYpos + i * Gap);
				}
				else
				{
					flagbuttons[i].vLocation = new Vector2( 128 + 128 * Col, 256 + Row * 200);
					flagbuttons[i].scale = 2f;
					
					Col++;
					
					if( Col> MaxRow)
					{
						Row++;
						Col = 0;
					}
				}
			}
			
			IsWaiting = false;
			
			DidFlipLanguage = false;

			repeater = new ButtonRepeater();
			
			EXlerper = new LerpHandler_Float();
			
			// Marks the button for the starting language as selected and moves the controller
			// cursor to it. If that language is not in the list, no button is selected and the
			// cursor stays at 0.
			SetToPlayerLanguage( CurrentLanguage);
			
			
			// The list scrolls only if the last button sits below Y 700. For example, a last Y of
			// 1000 gives MinY -300, letting the list drag up by 300.
			if( flagbuttons[ flagbuttons.Length-1].vLocation.Y > 700)
			{
				MinY = -700 + flagbuttons[ flagbuttons.Length-1].vLocation.Y;
				MinY *= -1;
			}
		}
		
		void SetToPlayerLanguage( Language thislanguage)
		{
			for( int i=0;i < flagbuttons.Length;i++)
			{
				if( flagbuttons[i].language == thislanguage)
				{
					flagbuttons[i].SetSelected( true);
					TempSelectedIndex = i;
				}
				else
				{
					flagbuttons[i].SetSelected( false);
				}
			}
		}
		
		public bool UpdateLanguageSelection(  Player player, float DeltaTime, SpringFont springfont,
		                                    Vector2 Offset, out bool ReloadedLoc,
		                                    ref bool BackTapped,
		                                    bool menuDown, bool menuUp,
		                                    bool menuConfirm,
		                                    bool UsingController
		                                  )
		{
            if(lerparray is not null)
            {
                lerparray.UpdateArrayLerpers(DeltaTime);
            }
            
			ReloadedLoc = false;
			
			
			if( !IsWaiting)
			{
				
				if( MinY < 0)
				{
					
					// SpringDrag receives MinY and 0 as its range. The result is added to
					// DragOffset.Y, which is applied to both hit tests and drawing.
					DragOffset.Y +=  SpringDrag.UpdateSpringyDrag( player.touchinput.DragActive,
					                                              player.touchinput.DragVectorThisFrame.Y,
					                                              100, MinY, 0, DragOffset.Y, true);
				
				}
				
				
				if( UsingController)
				{
					DirectionPressed dp;
					// Up and down move TempSelectedIndex while keeping it within 0 to Length-1.
					if( repeater.UpdateMenuRepeats( DeltaTime, out dp, menuDown, menuUp, false, false, false))
					{
						
						if( dp == DirectionPressed.Down)
						{
							if( TempSelectedIndex < flagbuttons.Length -1)
							{
								TempSelectedIndex ++;
								
							}
						}
						else if( dp == DirectionPressed.Up)
						{
							if( TempSelectedIndex > 0)
							{
								TempSelectedIndex --;
								
							}
						}
					}
					
					// Confirm reloads the highlighted language even when it is already current,
					// unlike the touch path below.
					if( menuConfirm)
					{
						ChangeLanguage( flagbuttons[ TempSelectedIndex].language, player, springfont);
					}
				}
					
				
				if( flagbuttons.Length > 7)
				{
					if( !IsWaiting)
					{
						if( UsingController)
						{
							int index = TempSelectedIndex;
							if( index > flagbuttons.Length -6)
							{
								index -= index - (flagbuttons.Length -6);
							}
							if( index > 0)
							{
								index --;
							}
							
							// EXlerper is advanced only when there are more than seven buttons and
							// a controller is in use.
							EXlerper.UpdateLerpHandler(DeltaTime);
						}
					}
				}
				
				
            
            for( int i=0;i < flagbuttons.Length;i++)
			{
				if( flagbuttons[i].UpdateFlagButton( DeltaTime, player, Offset + DragOffset))
				{
					// Pressing the language that is already current does nothing.
					if( CurrentLanguage != flagbuttons[i].language)
					{
						ChangeLanguage( flagbuttons[i].language, player, springfont);
						TempSelectedIndex = i;
					}
				}
			}
			
			}
			
			
			// While loading, this returns false, so back and close are ignored and BackTapped is
			// left set for a later frame.
			if( IsWaiting)
			{
				switcher.UpdateSwitchingLanguage( DeltaTime);
				
				if( springfont.IsLoadingLanguageFont == false)
				{
					IsWaiting = false;
					DidFlipLanguage = true;
				}
				
				return false;
			}
			else
			{
				
				if( BackTapped)
				{
					// BackTapped is reset through the ref before returning true, so one back tap
					// closes the menu once.
					BackTapped = false;
					return true;
				}

				return closebutton.UpdateCloseButton( Offset, player, DeltaTime);
			}
		}
	
		void ChangeLanguage( Language language, Player player, SpringFont springfont)
		{
			CurrentLanguage = language;
			DoLoad( player, springfont);
			
			// LanguageSwitched is only ever set to true here, never cleared.
			LanguageSwitched = true;
		}
		
		void DoLoad( Player player, SpringFont springfont)
		{
			FontLoader.LoadLanguage( CurrentLanguage, springfont, true);
		
			// A fresh overlay is built for each load, which restarts its animation.
			switcher = new SwitchingLanguage();
			
			IsWaiting = true;
			
			
		}

        public void DrawLanguageSelection(Vector2 Offset,
                                          SpriteBatch spritebatch, SpringFont springfont)
		{
			for( int i=0; i < flagbuttons.Length;i++)
			{
				// While loading, the buttons keep their last selected states.
				if( IsWaiting == false)
				{
					flagbuttons[i].SetSelected( (flagbuttons[i].language == CurrentLanguage) );
					
					flagbuttons[i].SetTempSelected(  i == TempSelectedIndex  );
					
				}
				
				Vector2 MoveOffset = new Vector2();
				
				if (lerparray is not null)
				{
					MoveOffset.X = lerparray.arrayoflerpers[i].Value * 1000f;
				}

				flagbuttons[i].DrawFlagButton( Offset + MoveOffset + DragOffset, spritebatch, 
				                               AssetContainer.SocialSprite);
			}
			
            closebutton.DrawCloseButton( Offset, spritebatch, AssetContainer.SocialSprite, 1f);
			
			if( IsWaiting == true)
			{
				switcher.DrawSwitchingLanguage( Offset, spritebatch, 
				                               AssetContainer.SocialSprite,  springfont);
			}
			
		}
		
		
		public void SetPositionsOnRotate()
		{
		}
		
	}
}	
