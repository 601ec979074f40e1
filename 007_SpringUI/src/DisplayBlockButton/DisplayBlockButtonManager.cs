/*
 * Holds a coloured strip and any number of buttons added to it, keeping each button's X offset,
 * text and text colour in lists alongside it. The update step hit-tests the released tap against
 * each button in turn. The draw step paints the strip, then each button stretched to ButtonSize
 * with its text centred on it. Heights follow the screen's vertical ratio, read in
 * SetPocitionsOnRotate.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;

namespace Spring.UI.DisplayBlockButton
{
	/// <summary>
	/// A strip of buttons drawn under a table. Its location is the strip's top-left corner; each
	/// button is centred at its X along the strip and in the strip's height.
	/// </summary>
	public class DisplayBlockButtonManager
	{
		/// <summary>
		/// Strip height before HeightScale; buttons are centred at half of the scaled height.
		/// </summary>
		static float BlockHeight = 60f;
		static Vector2 ButtonSize = new Vector2( 150f, 40f );

		GameObject Block;
		float Width;
		float HeightScale;
		/// <summary>
		/// Buttons, XPositions, Texts and TextColours are filled together by AddButton, so one
		/// index names the same button in each.
		/// </summary>
		List<GameObject> Buttons;
		List<float> XPositions;
		List<string> Texts;
		List<Color> TextColours;

		public DisplayBlockButtonManager( Vector3 Colour, Rectangle WhitePixelRect, float _Width )
		{
			Width = _Width;
			Block = new GameObject();
			Block.DrawRect = WhitePixelRect;
			Block.SetAllColours( Colour );
			Buttons = new List<GameObject>();
			XPositions = new List<float>();
			Texts = new List<string>();
			TextColours = new List<Color>();
			// Sets HeightScale before the first update or draw; call it again after the
			// orientation changes.
			SetPocitionsOnRotate();
		}

		public void AddButton( Vector3 ButtonColour, float XPos, string Text, Vector3 TextColour, Rectangle DrawRect )
		{
			GameObject button = new GameObject();
			button.DrawRect = DrawRect;
			button.SetAllColours( ButtonColour );
			Buttons.Add( button );
			XPositions.Add( XPos );
			Texts.Add( Text );
			TextColours.Add( new Color( TextColour ) );
		}

		Vector2 GetButtonCentre( int Index, Vector2 Location )
		{
			// With BlockHeight 60 and HeightScale 1.2, the centre sits 36 below the strip's top,
			// at XPos across from its left edge.
			return Location + new Vector2( XPositions[ Index ], BlockHeight * HeightScale * 0.5f );
		}

		/// <summary>
		/// Returns the index of the button a tap was released on this frame, or -1.
		/// </summary>
		public int UpdateDisplayBlockBtnManager( Player player, float DeltaTime, Vector2 Location )
		{
			for( int i = 0; i < Buttons.Count; i++ )
			{
				// A release X below 0 means no tap ended this frame. The first button hit is
				// returned, so overlapping buttons report the lower index.
				if( player.touchinput.ReleaseTapArray[ 0 ].X >= 0
					&& MathStuff.CheckPointCollision( true, GetButtonCentre( i, Location ), 1f, ButtonSize.X, ButtonSize.Y * HeightScale, player.touchinput.ReleaseTapArray[ 0 ] ) )
				{
					return i;
				}
			}
			return -1;
		}

		public void DrawDisplayBlockBtnManager( Vector2 Location, SpriteBatch spritebatch, Texture2D SpriteSheet, SpringFont springfont )
		{
			Block.Draw( spritebatch, SpriteSheet, Location, new Vector2( Width, BlockHeight * HeightScale ) );
			float textScale = OrientationMath.GetScaleToMatchRotation( 3f );
			for( int i = 0; i < Buttons.Count; i++ )
			{
				Vector2 size = new Vector2( ButtonSize.X, ButtonSize.Y * HeightScale );
				Vector2 centre = GetButtonCentre( i, Location );
				// Drawn from its top-left corner with a per-axis scale of size over the source
				// rect, so a 50 by 20 rect with HeightScale 1 becomes 150 by 40.
				Buttons[ i ].Draw( spritebatch, SpriteSheet, centre - size * 0.5f, new Vector2( size.X / Buttons[ i ].DrawRect.Width, size.Y / Buttons[ i ].DrawRect.Height ) );
				// Raised half a scaled line height so the text sits vertically centred on the
				// button.
				TextFunctions.DrawJustifiedText( Texts[ i ], textScale, centre - new Vector2( 0f, springfont.LineHeight * textScale * 0.5f ), TextColours[ i ], 1f, springfont, spritebatch );
			}
		}

		public void SetPocitionsOnRotate()
		{
			HeightScale = Galvovio.ScreenRatioUpwardsMultiplier.Y;
		}
	}
}
