/*
 * Holds the UI colour palette as RGB vectors in the 0 to 1 range. Fields without an initialiser
 * start at zero, which is black, until they are set elsewhere.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace Spring.UI
{
	public class ColourData
	{
        /// <summary>
        /// Byte values are divided by 255 to reach the 0 to 1 range, so 236 becomes about 0.925.
        /// </summary>
        internal static Vector3 CreamyTextColour = new Vector3(236.0f/255.0f, 234.0f/255.0f, 197.0f/255.0f);
		public static Vector3 PopupFrameColour;
		public static Vector3 PanelHeaderColour;
		public static Vector3 PanelColour;
		public static Vector3 BottomBarColour;
		public static Vector3 ButtonColour;
		public static Vector3 ButtonHighlightColour;

		internal static Vector3 UI_WoodPale = new Vector3 (0.4f, 0.298039228f, 0.2f);

		public static Vector3 TextColour;
		public static Vector3 ButtonTextColour;
		public static Vector3 PanelHeaderTextColour;
		public static Vector3 PopupTextColour;

		public static Vector3 SelectedCellColour;

		internal static Colour.TableColourData TableColourData = new Colour.TableColourData (new Vector3 (0.1f, 0.1f, 0.3f), 
			new Vector3 (0.2f, 0.5f, 0.5f),
			Vector3.One,
			Vector3.One, 
			1.0f, 
			0.1f, 
			true, 
			true);

		/// <summary>
		/// Sets the five text colours in one call; CreamyTextColour and the header and outline
		/// colours are left alone.
		/// </summary>
		public static void QuickSetAllTextColour(Vector3 colour)
		{
			TextColour = colour;
			ButtonTextColour = colour;
			PanelHeaderTextColour = colour;
			PopupTextColour = colour;
			FriendCodeTextColour = colour;
		}
			
		public static Vector3 ButtonFrameOutlineColour = new Vector3(1.0f, 0.8f, 0f);
		public static Vector3 SocialLoginCategoryHeaderColour = new Vector3 (0.3f, 0.3f, 0.3f);
		public static Vector3 FriendCodeTextColour = Vector3.One;
	}


}
