/*
 * Static switches for the panels; when RemoveSubPanelBackButtonIfLandScape is on, the sub panel
 * hides its header back button in landscape.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace Spring.UI
{
	class FlagSettings
	{
		internal static float ReferencedDeltaTime = 0.3f;
		internal static bool BackButtonOnMainPanel = true;
		internal static bool RemoveSubPanelBackButtonIfLandScape = true;	
	}
}
