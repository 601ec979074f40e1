using Microsoft.Xna.Framework;
using Spring.UI.GenericUI.Background;
using Spring.UI.Interfaces;

namespace Spring.UI.GenericUI
{
	/// <summary>
	/// A plain frame in the button colour, placed by its centre or by its top-left corner.
	/// </summary>
	class SimpleFrame : BackgroundFrame, FrameInterface
	{
		public SimpleFrame( float width, float height, bool drawFromTopLeft )
			: base( width, height, ColourData.ButtonColour )
		{
			if( drawFromTopLeft )
			{
				DrawOrigin = Vector2.Zero;
			}
		}
	}
}
