using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace Spring.UI.ButtonNew.Components
{
	/// <summary>
	/// A plain button frame with an outline of OutlineWidth drawn around its edge.
	/// </summary>
	class OutLineFrame : newFrameBase
	{
		static float OutlineWidth = 2f;
		GameObject Outline;

		public OutLineFrame( float width, float height )
			: base( width, height )
		{
			Outline = new GameObject();
			Outline.DrawRect = AssetContainer.WhitePixelRect;
			Outline.SetDrawOriginToCentre();
			Outline.SetAllColours( ColourData.ButtonFrameOutlineColour );
		}

		/// <summary>
		/// The outline is a frame OutlineWidth larger on every side drawn under the fill.
		/// </summary>
		public override void DrawFrame( Vector2 offset, SpriteBatch spritebatch, bool Enabled )
		{
			Outline.Draw( spritebatch, AssetContainer.SocialSprite, offset + vLocation, vScale + new Vector2( OutlineWidth * 2f ) );
			base.DrawFrame( offset, spritebatch, Enabled );
		}
	}
}
