using Spring.UI.Generic;

namespace Spring.UI.Buttons
{
	/// <summary>
	/// A button of the given length with no preset size.
	/// </summary>
	class SimpleButton : ButtonBase
	{
		public SimpleButton( string text, float length )
			: base( text, DefaultButtonLength.COUNT, length )
		{
		}
	}
}
