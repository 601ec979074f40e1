/*
 * Static layout and behaviour settings read across the social UI. MainPanelWidth also sets the
 * main panel's slide distance, so at a slide value of -1 that panel is drawn 250 units to the
 * left.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using BrasaVel;

namespace Spring.UI
{
	class SpringUI_Info
	{
		internal static List<SpringUI_Category> AvailableButtonsList;
		
		internal static float MainPanelWidth = 250;
		
		internal static bool PanelsWillLerpOn_OnStart = false;
		internal static bool PanelsWillLerpOffOnExit = false;
		
		internal static float HeaderPanelHeight = 80;
		internal static float SubHeaderPanelHeight = 40;
		
		internal static float ButtonTouchIncreaseBuffer;

		internal static bool UseAldezoServerCloudSave = true;
	}
}
