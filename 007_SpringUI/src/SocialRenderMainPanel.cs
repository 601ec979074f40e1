/*
 * Wraps the main panel manager with an optional slide-on. Input is passed through only once the
 * slide value is exactly 0, and drawing shifts the panel by that value times MainPanelWidth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;

namespace Spring.UI
{
	class SocialRenderMainPanel
	{
		Panel.MainPanel.MainPanelManager mainPanelManager;

		LerpHandler_Float lerper;
		
		public SocialRenderMainPanel(bool WillLerpOn)
		{
			mainPanelManager = new Panel.MainPanel.MainPanelManager ();
			
			lerper = new LerpHandler_Float ();

			if (WillLerpOn) 
			{
				// Slides from -1 to 0, so the panel starts one full width to the left (250 units
				// by default) and moves into place.
				lerper.SetLerp(true, -1f, 0f, 3f, false);
			}
		}

		public void UpdateSocialRenderMainPanel(Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime, Vector2 portraitOffset, out bool exit, ref bool backButtonPressed)
		{
			lerper.UpdateLerpHandler (DeltaTime);

			// Until then exit is false and backButtonPressed is left as it was passed in.
			if (lerper.Value == 0) 
			{
				mainPanelManager.UpdateMainPanelManager(player, socialmanager, DeltaTime, portraitOffset, out exit, ref backButtonPressed);
			} 
			else 
			{
				exit = false;
			}
		}

		public void DrawSocialRenderMainPanel(SpriteBatch spriteBatch, SpringFont springFont, Vector2 portraitOffset)
		{
			mainPanelManager.DrawMainPanelManager(portraitOffset + new Vector2(lerper.Value * SpringUI_Info.MainPanelWidth, 0), springFont, spriteBatch);
		}
		
		public void SetPositionsOnRotate()
		{
			mainPanelManager.SetPositionsOnRotate();
		}
	}
}
