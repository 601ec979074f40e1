using Microsoft.Xna.Framework;

namespace Spring.UI.Containers
{
	/// <summary>
	/// One button of a table's button block: where along the block it sits, its text and colours,
	/// and the sheet rectangle it is drawn from.
	/// </summary>
	internal class ButtonProperties
	{
		public Vector3 buttonColour;
		public float xPos;
		public string text;
		public Vector3 textColour;
		public Rectangle drawRect;
	}
}
