using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;

namespace Spring.UI.Interfaces
{
	/// <summary>
	/// A button of any theme style, as ButtonFactory hands it out.
	/// </summary>
	interface ButtonInterface
	{
		Vector2 GetLocation();
		bool CheckTouch( Player player, Vector2 offset, bool useReleaseTap = false );
		float GetWidth();
		float GetHeight();
		void SetLocation( Vector2 location );
		void Update( float deltaTime );
		bool Enabled();
		void SetEnable( bool enabled );
		void SetIsMouseOver( bool isOver );
		void DrawButton( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch );
		void SetPositionsOnRotate( float extraScale );
	}
}
