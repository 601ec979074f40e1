/*
 * Draws a BackgroundFrame bar at offset plus Location, with the heading text centred over it in
 * the panel header text colour. The text is drawn in capitals when the current theme asks for it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using Spring.UI.GenericUI.Background;
using Spring.UI.Themes;

namespace Spring.UI.GenericUI
{
	/// <summary>
	/// A coloured bar with its text centred on it. Location is the bar's centre.
	/// </summary>
	class Heading
	{
		BackgroundFrame frame;
		string Text;
		float TextScale;
		Vector2 Location;

		public Heading( string text, Vector3 colour, float width, float height )
		{
			frame = new BackgroundFrame( width, height, colour );
			SetText( text );
			// Until SetPositionsOnRotate runs, the text is drawn at a scale of 3 with no
			// orientation adjustment.
			TextScale = 3f;
		}

		public void SetText( string text )
		{
			Text = text;
		}

		public string GetText()
		{
			return Text;
		}

		public void SetLocation( Vector2 location )
		{
			Location = location;
		}

		public void DrawHeading( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
		{
			frame.DrawBackgroundFrame( offset + Location, spritebatch );
			// Raised half a scaled line height so the line sits vertically centred on Location.
			Vector2 textTop = offset + Location - new Vector2( 0f, springfont.LineHeight * TextScale * 0.5f );
			TextFunctions.DrawJustifiedText( Text, TextScale, textTop, new Color( ColourData.PanelHeaderTextColour ), 1f, springfont, spritebatch, false, CurrentTheme.RenderTextInCaps );
		}

		public void SetPositionsOnRotate()
		{
			frame.SetPositionsOnRotate();
			// Rebuilds the text scale from 3 for the new orientation, matching how the frame
			// rescales itself.
			TextScale = OrientationMath.GetScaleToMatchRotation( 3f );
		}
	}
}
