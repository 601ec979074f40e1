/*
 * Runs the redeem-code page: a prompt paragraph above an on-screen keyboard sized for an
 * 8-character code. When the player confirms, the typed string goes to a code-entry popup that
 * takes it to the server, and the keyboard is cleared. Rotation rebuilds the prompt and moves the
 * keyboard.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using GalvoVio.Text;
using Spring.UI.Keyboard;
using Spring.UI.Localization;
using Spring.UI.Popup;
using Spring.UI.Popup.CodeEntry;
using Spring.UI.Themes;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.CodeEntry
{
	/// <summary>
	/// Takes a redeem code on the on-screen keyboard; OK sends it to the server.
	/// </summary>
	class CodeEntryManager
	{
		/// <summary>
		/// Passed to the keyboard as the entry length.
		/// </summary>
		static int CodeLength = 8;

		KeyboardLayoutHolder keyboard;
		ParagraphTeletext paragraph;
		Vector2 TextLocation;

		public CodeEntryManager(PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(TextDB.GetText(StringID.RedeemCode));
			keyboard = new KeyboardLayoutHolder(CodeLength, rootPanel, SUIKeyboardType.PartialAlphaNumeric);
			SetPositionsOnRotate(rootPanel);
		}

		public void UpdateCodeEntryManager(Player player, Vector2 Offset, float DeltaTime, SocialManagerMain socialmanager)
		{
			bool pressedConfirm;
			keyboard.UpdateKeyLayoutHolder(player, Offset, DeltaTime, out pressedConfirm);
			if (pressedConfirm)
			{
				// The popup receives the string before ClearEntry empties it, so the next code
				// starts from a blank entry.
				PopupQueueManager.Singleton.AddPopupToQueue(new CodeEntryPopup(keyboard.CurrentString, socialmanager));
				keyboard.ClearEntry();
			}
		}

		public void DrawCodeEntryManager(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			paragraph.DrawParagraphTeletext(springfont, spritebatch, Offset + TextLocation, true);
			keyboard.DrawKeyLayoutHolder(spritebatch, spritesheet, springfont, Offset);
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			// The paragraph is rebuilt rather than moved, because its wrap width (80% of the
			// panel) and its text scale both depend on orientation.
			paragraph = new ParagraphTeletext(false);
			paragraph.SetUpParagraph(AssetContainer.Font, TextDB.GetText(StringID.EnterRedeemCode), rootPanel.GetPanelSize().X * 0.8f, OrientationMath.GetScaleToMatchRotation(3f), TextSettings.LineHeightMultiplier);
			paragraph.AutoCompleteParagraph();
			paragraph.linemaker.SetAllColours(ColourData.TextColour);
			paragraph.linemaker.UpperCase = CurrentTheme.RenderTextInCaps;
			// The prompt is centred horizontally, 20 units below the panel's content start.
			TextLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 20f);
			keyboard.SetPositionsOnRotate(rootPanel);
		}
	}
}
