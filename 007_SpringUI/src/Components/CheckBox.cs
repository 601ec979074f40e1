/*
 * Draws a dark grey square, with a tick sprite over it when IsTicked is true, both centred on the
 * point passed to DrawCheckBox. Both are sized from BaseScale through the orientation maths.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;

namespace Spring.UI.Components
{
	/// <summary>
	/// A square box, centred on the location it is drawn at, with a green tick in it when ticked.
	/// </summary>
	class CheckBox
	{
		public bool IsTicked;

		/// <summary>
		/// The box is scaled to 24 times BaseScale and the tick to 2 times, each passed through the
		/// orientation scaling. For example, BaseScale 1.5 gives 36 and 3 before that.
		/// </summary>
		static float BoxSize = 24f;
		float BaseScale;
		GameObject Box;
		GameObject Tick;

		public CheckBox( Rectangle WhitePixelRect, float Scale )
		{
			BaseScale = Scale;
			Box = new GameObject();
			Box.DrawRect = WhitePixelRect;
			Box.SetDrawOriginToCentre();
			Box.SetAllColours( 0.15f, 0.15f, 0.15f );
			Tick = new GameObject();
			Tick.DrawRect = AssetContainer.GreenTick;
			Tick.SetDrawOriginToCentre();
			// Sets both scales so the box can be drawn straight after construction; call
			// SetPosutionsOnRotate again after the orientation changes.
			SetPosutionsOnRotate();
		}

		public void SetTicked( bool Ticked )
		{
			IsTicked = Ticked;
		}

		public void DrawCheckBox( SpriteBatch spritebatch, Vector2 Location )
		{
			// Only the box height is stretched by the screen ratio; the tick keeps its own scale.
			Box.Draw( spritebatch, AssetContainer.SocialSprite, Location, Box.scale * new Vector2( 1f, Galvovio.ScreenRatioUpwardsMultiplier.Y ) );
			if( IsTicked )
			{
				Tick.Draw( spritebatch, AssetContainer.SocialSprite, Location );
			}
		}

		public void SetPosutionsOnRotate()
		{
			Box.scale = OrientationMath.GetScaleToMatchRotation( BoxSize * BaseScale );
			Tick.scale = OrientationMath.GetScaleToMatchRotation( 2f * BaseScale );
		}
	}
}
