using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using Spring.UI.Interfaces;

namespace Spring.UI.Generic
{
	/// <summary>
	/// A nine-slice frame Size big. Location is where it sits relative to its owner: its centre, or
	/// its top-left corner when drawn from the top left. The touch area is BufferSize larger.
	/// </summary>
	class FrameBase : GameObjectNineSlice, FrameInterface
	{
		public Vector2 Location;
		public bool IsMouseOver;

		Vector2 Size;
		bool DrawFromTopLeft;
		float BufferSize;
		LerpHandler_Float pressLerper;

		public FrameBase( Vector2 size, bool isButton, bool drawFromTopLeft, float bufferSize )
			: base( new Rectangle( 394, 253, 21, 21 ), 7 )
		{
			Size = size;
			DrawFromTopLeft = drawFromTopLeft;
			BufferSize = bufferSize;
			scale = 2f;
			pressLerper = new LerpHandler_Float();
			pressLerper.Value = 1f;
			SetAsButton( isButton );
		}

		public float GetHeight()
		{
			return Size.Y;
		}

		public float GetWidth()
		{
			return Size.X;
		}

		/// <summary>
		/// Buttons take the button colour, other frames the panel colour.
		/// </summary>
		public void SetAsButton( bool isButton )
		{
			SetAllColours( isButton ? ColourData.ButtonColour : ColourData.PanelColour );
		}

		Vector2 GetCentre( Vector2 offset )
		{
			Vector2 centre = offset + Location;
			if( DrawFromTopLeft )
			{
				centre += Size * 0.5f;
			}
			return centre;
		}

		/// <summary>
		/// A touch X below 0 means no touch.
		/// </summary>
		public bool CheckTouch( Vector2 touchLocation, Vector2 offset, float extraSize )
		{
			return touchLocation.X >= 0
				&& MathStuff.CheckPointCollision( true, GetCentre( offset ), 1f, Size.X + BufferSize + extraSize, Size.Y * Galvovio.ScreenRatioUpwardsMultiplier.Y + BufferSize + extraSize, touchLocation );
		}

		public void UpdateFrameBase( float DeltaTime )
		{
			pressLerper.UpdateLerpHandler( DeltaTime );
		}

		/// <summary>
		/// A press pops the frame a little larger, a hold sinks it a little smaller; either settles
		/// back to full size.
		/// </summary>
		public void ActivateAnimation( bool fromHold )
		{
			pressLerper.SetLerp( false, fromHold ? 0.95f : 1.1f, 1f, 3f );
		}

		/// <summary>
		/// A disabled frame is drawn at half alpha.
		/// </summary>
		public void DrawFrameBase( Vector2 offset, SpriteBatch spritebatch, bool disabled )
		{
			float alpha = fAlpha;
			if( disabled )
			{
				fAlpha *= 0.5f;
			}
			DrawGameObjectNineSlice( spritebatch, AssetContainer.SocialSprite, GetCentre( offset ), Size * pressLerper.Value );
			fAlpha = alpha;
		}

		public void SetPositionsOnRotate()
		{
			scale = GalvoVio.Rendering.OrientationMath.GetScaleToMatchRotation( 2f );
			Location = Vector2.Zero;
		}
	}
}
