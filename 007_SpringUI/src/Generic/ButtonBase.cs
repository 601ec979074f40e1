/*
 * Implements a text button over a FrameBase. It works both through public methods and through an
 * explicit ButtonInterface implementation that forwards to the same frame and fields. The
 * constructor turns a DefaultButtonLength preset into ButtonLength, builds the frame with the
 * shared BufferSize, and upper-cases the text when the theme asks. Touch checks and drawing add
 * Location to the caller's offset. A disabled button refuses player touches and draws its label
 * darkened.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalvoVio;
using Spring.UI.Generic;
using GalvoVio.Rendering;
using Spring.UI.Themes;
using GalvoVio.Player;
using Spring.UI.Interfaces;

namespace Spring.UI.Generic
{
	/// <summary>
	/// These are preset button widths; COUNT means no preset, so the explicit length argument is
	/// used instead.
	/// </summary>
	internal enum DefaultButtonLength
	{
		PLUS_BUTTON,
		SMALL,
		MEDIUM,
		LONG,
		VERY_LONG,
		COUNT
	}

	class ButtonBase : ButtonInterface
	{
		public Vector2 Location;
		public float ButtonLength;
		/// <summary>
		/// This value is shared by every ButtonBase and read when each frame is built, so changing
		/// it only affects frames created afterwards.
		/// </summary>
		internal static float BufferSize = 4f;
		FrameBase Frame;

		GameObject TextObject;
		string Text;
		bool IsButton;
		bool Enabled;

		float DefaultButtonHeight;

		public ButtonBase( string text, DefaultButtonLength defaultButtonLength = DefaultButtonLength.COUNT, float length = -1, float buttonHeight = 50f, bool isButton = true )
		{
			switch( defaultButtonLength )
			{
				// PLUS_BUTTON makes the button square by using the height as its length, for
				// example 50 by 50 with the default height.
				case DefaultButtonLength.PLUS_BUTTON:
					ButtonLength = buttonHeight;
					break;
				case DefaultButtonLength.SMALL:
					ButtonLength = 200;
					break;
				case DefaultButtonLength.MEDIUM:
					ButtonLength = 300;
					break;
				case DefaultButtonLength.LONG:
					ButtonLength = 400;
					break;
				case DefaultButtonLength.VERY_LONG:
					ButtonLength = 600;
					break;
				case DefaultButtonLength.COUNT:
					// With the COUNT default and no length given, ButtonLength is -1.
					ButtonLength = length;
					break;
			}

			IsButton = isButton;
			DefaultButtonHeight = buttonHeight;

			Frame = new FrameBase( new Vector2( ButtonLength, buttonHeight ), true, false, BufferSize );
			Text = text;
			TextObject = new GameObject();
			TextObject.scale = 3f;
			TextObject.vLocation.Y = 2;
			Enabled = true;


			if( Themes.CurrentTheme.RenderTextInCaps )
			{
				Text = Text.ToUpper();
			}
		}

		public void SetText( string text )
		{
			Text = text;
		}

		public float GetHeight()
		{
			return Frame.GetHeight();
		}

		public float GetWidth()
		{
			return Frame.GetWidth();
		}

		public void SetAsButton( bool isButton )
		{
			Frame.SetAsButton( isButton );
		}

		/// <summary>
		/// Reports the disabled state through buttonLocked but still tests the hit, whereas the
		/// interface overload refuses when disabled.
		/// </summary>
		public bool CheckTouch( Vector2 touchLocation, Vector2 offset, out bool buttonLocked )
		{
			buttonLocked = !Enabled;
			return Frame.CheckTouch( touchLocation, offset + Location, 0f );
		}

		Vector2 ButtonInterface.GetLocation()
		{
			return Location;
		}

		bool ButtonInterface.CheckTouch( Player player, Vector2 offset, bool useReleaseTap = false )
		{
			if( Enabled == false ) return false;
			// Only entry 0 of the chosen array is tested, and its coordinates are passed on
			// without any range check.
			if( useReleaseTap == true )
			{
				return Frame.CheckTouch( player.touchinput.ReleaseTapArray[ 0 ], offset + Location, 0f );
			}

			return Frame.CheckTouch( player.touchinput.MultiTouchTapArray[ 0 ], offset + Location, 0f );
		}

		float ButtonInterface.GetWidth()
		{
			return Frame.GetWidth();
		}

		float ButtonInterface.GetHeight()
		{
			return Frame.GetHeight();
		}

		void ButtonInterface.SetLocation( Vector2 location )
		{
			Location = location;
		}

		void ButtonInterface.Update( float deltaTime )
		{
			Frame.UpdateFrameBase( deltaTime );
		}

		bool ButtonInterface.Enabled()
		{
			return Enabled;
		}

		void ButtonInterface.SetEnable( bool enabled )
		{
			Enabled = enabled;
		}

		public void ActivateAnimation( bool fromHold )
		{
			Frame.ActivateAnimation( fromHold );
		}

		public void SetIsMouseOver( bool isOver )
		{
			Frame.IsMouseOver = isOver;
		}

		void ButtonInterface.SetIsMouseOver( bool isOver )
		{
			Frame.IsMouseOver = isOver;
		}

		public void UpdateFF_Button( float deltaTime )
		{
			Frame.UpdateFrameBase( deltaTime );
		}

		public void DrawButtonBase( Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch )
		{
			if( Frame.IsMouseOver == true )
			{
				Offset += new Vector2( 2f, 2f );
			}

			Frame.DrawFrameBase( Location + Offset, spritebatch, !Enabled );
			Color TextColour = TextObject.GetColour();

			// Only RGB are scaled, leaving alpha as it is. Disabled text drops to 30% and hovered
			// text to 70%, so hover darkens the label. The byte cast truncates, so 255 × 0.7 =
			// 178.5 gives 178.
			if( Enabled == false )
			{
				TextColour.R = (byte)( TextColour.R * 0.3f );
				TextColour.G = (byte)( TextColour.G * 0.3f );
				TextColour.B = (byte)( TextColour.B * 0.3f );
			}
			else if( Frame.IsMouseOver == true )
			{

				TextColour.R = (byte)( TextColour.R * 0.7f );
				TextColour.G = (byte)( TextColour.G * 0.7f );
				TextColour.B = (byte)( TextColour.B * 0.7f );
			}
			// Unlike newButtonBase, this does not clear IsMouseOver, so hover stays on until
			// SetIsMouseOver(false) is called.
			TextFunctions.DrawJustifiedText( Text, TextObject.scale, TextObject.vLocation + Location + Offset, TextColour, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps );
		}

		void ButtonInterface.DrawButton( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
		{
			// This repeats the steps of DrawButtonBase for callers that hold the button as a
			// ButtonInterface.
			if( Frame.IsMouseOver == true )
			{
				offset += new Vector2( 2f, 2f );
			}

			Frame.DrawFrameBase( Location + offset, spritebatch, !Enabled );
			Color TextColour = TextObject.GetColour();

			if( Enabled == false )
			{
				TextColour.R = (byte)( TextColour.R * 0.3f );
				TextColour.G = (byte)( TextColour.G * 0.3f );
				TextColour.B = (byte)( TextColour.B * 0.3f );
			}
			else if( Frame.IsMouseOver == true )
			{

				TextColour.R = (byte)( TextColour.R * 0.7f );
				TextColour.G = (byte)( TextColour.G * 0.7f );
				TextColour.B = (byte)( TextColour.B * 0.7f );
			}
			TextFunctions.DrawJustifiedText( Text, TextObject.scale, TextObject.vLocation + Location + offset, TextColour, TextObject.fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps );
		}

		public virtual void SetPositionsOnRotate()
		{
			TextObject.scale = OrientationMath.GetScaleToMatchRotation( 3f );

			Frame.SetPositionsOnRotate();
			// After the frame is laid out again, the label goes to the frame's vertical middle;
			// frame Y 0 and height 50 put it at 25.
			TextObject.vLocation.Y = Frame.Location.Y + Frame.GetHeight() * 0.5f;
		}

		void ButtonInterface.SetPositionsOnRotate( float extraScale )
		{
			// extraScale is ignored; the public re-layout runs unchanged.
			SetPositionsOnRotate();
		}
	}
}
