using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace Spring.UI.Components
{
	/// <summary>
	/// An image with several frames, one source rectangle each, showing one frame at a time centred
	/// on the location it is drawn at.
	/// </summary>
	class ImageComponent : GameObject
	{
		List<Rectangle> Frames;
		Texture2D Texture;
		float BaseScale;

		public ImageComponent( List<Rectangle> frames, Texture2D texture, float baseScale )
		{
			Frames = frames;
			Texture = texture;
			BaseScale = baseScale;
			ToggleImage( 0 );
			SetPositionsOnRotate();
		}

		/// <summary>
		/// A frame outside the list leaves the image as it is.
		/// </summary>
		public void ToggleImage( int Frame )
		{
			if( Frame >= 0 && Frame < Frames.Count )
			{
				DrawRect = Frames[ Frame ];
				SetDrawOriginToCentre();
			}
		}

		public void DrawImageComponent( Vector2 Location, SpriteBatch spritebatch )
		{
			Draw( spritebatch, Texture, Location );
		}

		public void SetPositionsOnRotate()
		{
			scale = OrientationMath.GetScaleToMatchRotation( BaseScale );
		}
	}
}
