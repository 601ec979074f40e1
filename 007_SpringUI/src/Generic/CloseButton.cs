using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;

namespace Spring.UI.Generic
{
	/// <summary>
	/// The close button at the top right of a full-screen page, drawn as a back arrow when asked.
	/// It darkens while a finger is over it and reports a tap released on it.
	/// </summary>
	class CloseButton : GameObject
	{
		bool MouseOver;
		GameObject MouseOverObj;

		public CloseButton( bool AsBackButton )
		{
			DrawRect = new Rectangle( 64, 652, 19, 19 );
			MouseOverObj = new GameObject();
			MouseOverObj.DrawRect = new Rectangle( 44, 652, 19, 19 );
			if( AsBackButton )
			{
				DrawRect = new Rectangle( 59, 32, 19, 19 );
				MouseOverObj.DrawRect = new Rectangle( 39, 32, 19, 19 );
			}
			SetDrawOriginToCentre();
			MouseOverObj.SetDrawOriginToCentre();
			vLocation = new Vector2( 944, 80 );
			scale = 3f;
		}

		public bool UpdateCloseButton( Vector2 Offset, Player player, float DeltaTime )
		{
			float height = DrawRect.Height * Galvovio.ScreenRatioUpwardsMultiplier.Y;
			MouseOver = MathStuff.CheckPointCollision( true, vLocation + Offset, scale, DrawRect.Width, height, player.touchinput.MultiTouchTouchLocations[ 0 ] );
			return player.touchinput.ReleaseTapArray[ 0 ].X >= 0
				&& MathStuff.CheckPointCollision( true, vLocation + Offset, scale, DrawRect.Width, height, player.touchinput.ReleaseTapArray[ 0 ] );
		}

		public void DrawCloseButton( Vector2 Offset, SpriteBatch spritebatch, Texture2D texture, float Alpha )
		{
			if( MouseOver )
			{
				MouseOverObj.scale = scale;
				MouseOverObj.Draw( spritebatch, texture, vLocation + Offset, Alpha );
			}
			else
			{
				Draw( spritebatch, texture, Offset, Alpha );
			}
		}
	}
}
