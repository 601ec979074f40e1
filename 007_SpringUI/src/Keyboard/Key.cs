/*
 * Shows one on-screen keyboard key as a sprite and reports taps on it. The constructor picks the
 * key's source rectangle from the digit, letter or delete flag, and places the key in a row from
 * its position index. UpdateKey tests the first tap against the scaled key and starts a fade on a
 * second sprite, HighlightKey. DrawKey draws the key, then the highlight while it is still
 * visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.UI.Keyboard;

namespace Spring.UI.Keyboard
{
	internal class Key : GameObject
	{
		
		GameObject HighlightKey;
		
		public char ButtonCharacter = ' ';
		
		public int ButtonPositionIndex = -1;
		
		public bool IsBackSpace = false;
		
		/// <summary>
		/// Each source cell is 28 px wide. Digits step along the row at Y 70 by Numberr. Letters
		/// use the row at Y 420. The delete flag overrides both choices.
		/// </summary>
		public Key( int PositionalIndex, char Letter, bool _IsDelete, bool IsNumber, int Numberr = -1)
		{
			
			
			IsBackSpace = _IsDelete;
			
			ButtonPositionIndex = PositionalIndex;
			
			scale = 3f;
			
			ButtonCharacter = Letter;
			
			this.DrawRect = new Rectangle(0, 70, 27, 27);
			
			if( IsNumber == true)
			{
				DrawRect.X += 28 * Numberr;
				
			}
			else
			{
			
			DrawRect.Y = 420;
			// Lowercase letters map to columns by distance from 'a': 'a' gives X 0 and 'c' gives X
			// 56.
			DrawRect.X = 28 * (ButtonCharacter - 'a');
			}
			
			
			
			
			if( _IsDelete)
			{
				IsBackSpace = true;
				DrawRect = new Rectangle( 0, 70, 27, 27);
				
				DrawRect.X += 280;
			}
			
			// Keys sit scale*28 apart, which is 84 at scale 3. Index 0 gives 84*0 - 420 + 512 =
			// 92, and index 5 lands exactly on 512.
			float increment = scale * 28;
			
			vLocation.X = increment * PositionalIndex;
			
			vLocation.X -= increment * 5;
			
			
			vLocation.X += 512; 
			
			this.SetDrawOriginToCentre();
			
			HighlightKey = new GameObject();
			
			HighlightKey.scale = scale;
			HighlightKey.DrawRect = this.DrawRect;
			
			// The highlight cuts the cell one 28 px row below the key's rectangle and starts fully
			// transparent.
			HighlightKey.DrawRect.Y += 28;
			
			HighlightKey.SetAlpha( 0f);
			
			HighlightKey.SetDrawOriginToCentre();
		}
		
		public bool UpdateKey(Vector2 Offset, Player player, float DeltaTime, bool CanPress, bool StringAtMaxLength)
		{
			bool ClickedIt = false;
			
			if( CanPress == true)
			{
				// Only the first tap slot is checked, and a negative X there means no tap this
				// frame.
				if( player.touchinput.MultiTouchTapArray[0].X >=0)
				{
					float MulX = 1f;
					
					// The hit box height is scaled by a screen ratio multiplier, and the
					// multiplier used depends on orientation.
					float mulY = Galvovio.ScreenRatioUpwardsMultiplier.Y;
					
					if( !Orientation.IsLandscape)
					{
						mulY = Galvovio.ScreenRationReductionMultiplier.Y;
						
					}
					
					
						ClickedIt = MathStuff.CheckPointCollision( true,
					                                          vLocation + Offset, scale
					                                          , DrawRect.Width * MulX,
					                                          DrawRect.Height * mulY,
					                                          (Vector2)player.touchinput.MultiTouchTapArray[0]);
						
					
                    
				}
                
				if( ClickedIt == true)
				{
					// The flash is tinted (1, 0.5, 0.5) when the string is already at its maximum
					// length, and white otherwise.
					if( StringAtMaxLength == true)
					{
						HighlightKey.SetAllColours( 1, 0.5f, 0.5f);
                    }
					else
					{
						HighlightKey.SetAllColours( 1, 1, 1);
                    }
					HighlightKey.SetAlpha( false, 0.3f, 1, 0f);
					
					
					
				}
			
			}
			
			// This runs even when pressing is disabled, so a fade that has started still finishes.
			HighlightKey.UpdateColours( DeltaTime);
			
			
			
			return ClickedIt;
		}
		
		public void DrawKey( SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Draw( pointspritebatch, AssetContainer.SocialSprite, Offset);
			
			if( HighlightKey.fAlpha > 0)
			{
				HighlightKey.Draw( pointspritebatch, AssetContainer.SocialSprite, vLocation + Offset);
			}
			
		}
		
		/// <summary>
		/// HighlightKey copies scale only in the constructor, so call this after changing the key's
		/// scale.
		/// </summary>
		public void UpdateHighlightKeyScale()
		{
			HighlightKey.scale = scale;
		}
		
	}
}
