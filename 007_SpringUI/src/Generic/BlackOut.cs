/*
 * Draws a black overlay across the whole reference screen. One alpha animation is set on creation
 * and another by BeginExit, and UpdateBlackOut must run each frame to advance them.
 */
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Spring.UI.Generic
{
	class BlackOut : GameObject
	{
		public bool Exiting;
		public BlackOut()
		{
			SetAllColours( 0f, 0f, 0f );
			DrawRect = AssetContainer.WhitePixelRect;
			SetAlpha( false, 0.3f, 0f, 0.7f );
			Exiting = false;
		}

		public void BeginExit()
		{
			SetAlpha( true, 0.4f, 1f, 0f );
			// Exiting lets the owner see that the exit fade has begun.
			Exiting = true;
		}

		public void UpdateBlackOut( float deltaTime )
		{
			UpdateColours( deltaTime );
		}

		public void DrawBlackOut( SpriteBatch spritebatch )
		{
			DrawBlackOut( Vector2.Zero, spritebatch );
		}

		public void DrawBlackOut( Vector2 Offset, SpriteBatch spritebatch )
		{
			Draw( spritebatch, AssetContainer.SocialSprite, Offset, Galvovio.ReferenceScreenRes );
		}
	}
}
