/*
 * Runs the cloud save page: two buttons laid out in the root panel's content area. Button 0 writes
 * the game's save through the platform's best social type. Button 1 checks whether a cloud copy
 * has been loaded and either reports failure or opens the comparison popup. Every outcome is shown
 * through the shared popup queue, and nothing here waits on the result.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.UI.Popup;
using Spring.UI.Popup.CloudSave;
using BrasaVel;
using BrasaVel.CloudSave;

namespace Spring.UI.Panel.SubPanel.CloudSave
{
	/// <summary>
	/// Save to cloud hands the game's save to the platform's saved games; Load from cloud offers the
	/// cloud copy last read back against the current save. Each says how it went in a popup.
	/// </summary>
	class GameCloudSaveManager
	{
		PanelButtonsContainer buttonsContainer;
		/// <summary>
		/// Kept so the buttons can be re-laid out against this panel on rotation.
		/// </summary>
		PanelBase panel;

		public GameCloudSaveManager(SocialManagerMain socialmanager, PanelBase rootPanel)
		{
			panel = rootPanel;
			rootPanel.SetHeaderText(SocialRenderingStrings.CloudSave);
			buttonsContainer = new PanelButtonsContainer(new Vector2(rootPanel.GetPanelStartX(), rootPanel.GetPanelStartY()), rootPanel.GetPanelSize());
			buttonsContainer.AddButton(SocialRenderingStrings.SaveToCloud, 400f);
			buttonsContainer.AddButton(SocialRenderingStrings.LoadFromCloud, 400f);
			SetPositionsOnRotate();
		}

		public void UpdateGameCloudSaveManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool exit)
		{
			int buttonPressed;
			buttonsContainer.UpdatePanelButtonsContainer(player, DeltaTime, Offset, out buttonPressed);
			// Index 0 is Save to cloud and index 1 is Load from cloud, the order the buttons were
			// added in.
			if (buttonPressed == 0)
			{
				bool hasPixUID;
				string error;
				// The save goes under the user's id from GetPixUID, whatever hasPixUID reports.
				// The result and any error message come back from the save call itself.
				if (CloudSaveManager.TryToSaveToCloud(SocialManagerMain.GetBestSocialTypeForThisPlatform(), out error, socialmanager.GetUser().GetPixUID(out hasPixUID), SpringUI_Main.GetCloudSaveInformation(), ""))
				{
					PopupQueueManager.Singleton.AddPopupToQueue(new CloudSavePopup(SocialRenderingStrings.CloudSaveSuccess));
				}
				else
				{
					// The failure text and the error travel in one string, separated by "~".
					PopupQueueManager.Singleton.AddPopupToQueue(new CloudSavePopup(SocialRenderingStrings.CloudSaveFailed + "~" + error));
				}
			}
			else if (buttonPressed == 1)
			{
				// A null or empty last loaded cloud save counts as nothing to load, so no
				// comparison is offered.
				if (string.IsNullOrEmpty(CloudSaveManager.LastLoadedCLoudSave))
				{
					PopupQueueManager.Singleton.AddPopupToQueue(new CloudSavePopup(SocialRenderingStrings.CloudLoadFailed));
				}
				else
				{
					PopupQueueManager.Singleton.AddPopupToQueue(new CloudSaveComparisonPopup(SocialRenderingStrings.LoadFromCloud));
				}
			}
		}

		public void DrawGameCloudSaveManager(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			buttonsContainer.DrawPanelButtonsContainer(Offset, spritebatch);
		}

		public void SetPositionsOnRotate()
		{
			buttonsContainer.SetPositionsOnRotate(panel);
		}
	}
}
