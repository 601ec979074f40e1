/*
 * Runs the friend-code page: a paragraph showing the player's own code and a prompt, above an
 * on-screen keyboard. Without a signed-in user id, the paragraph shows the not-signed-in text and
 * the keyboard falls back to the default length. Confirming queues a popup that adds a friend with
 * the typed code, then clears the keyboard. Rotation rebuilds the paragraph and moves the
 * keyboard.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using GalvoVio.Text;
using Spring.UI.Keyboard;
using Spring.UI.Popup;
using Spring.UI.Themes;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.FriendCode
{
	/// <summary>
	/// Shows the player's own friend code and takes a friend's code on the on-screen keyboard; OK
	/// asks the server to add that friend. Friend codes are as long as the player's own.
	/// </summary>
	class FriendCodePageManager
	{
		/// <summary>
		/// The keyboard length used only when the player has no code of their own.
		/// </summary>
		static int DefaultFriendCodeLength = 10;

		KeyboardLayoutHolder keyboard;
		ParagraphTeletext paragraph;
		Vector2 TextLocation;
		string MyFriendCode;

		public FriendCodePageManager(SocialManagerMain socialmanager, PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(SocialRenderingStrings.FriendCode);

			bool hasCode;
			MyFriendCode = socialmanager.GetUser().GetPixUID(out hasCode);
			// Both a false flag and an empty string count as no code. hasCode is forced false so
			// the keyboard length and SetYourOwnCode below follow the same decision.
			if (!hasCode || string.IsNullOrEmpty(MyFriendCode))
			{
				hasCode = false;
				MyFriendCode = SocialRenderingStrings.NotSignedIn;
			}

			// With an own code such as "AB12CD34", the keyboard takes 8 characters. Without one,
			// it takes 10.
			keyboard = new KeyboardLayoutHolder(hasCode ? MyFriendCode.Length : DefaultFriendCodeLength, rootPanel, SUIKeyboardType.PartialAlphaNumeric);
			if (hasCode)
			{
				// Only a real code is handed to the keyboard, never the not-signed-in text.
				keyboard.SetYourOwnCode(MyFriendCode);
			}
			SetPositionsOnRotate(rootPanel);
		}

		public void UpdateFriendCodePageManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool exit)
		{
			bool pressedConfirm;
			keyboard.UpdateKeyLayoutHolder(player, Offset, DeltaTime, out pressedConfirm);
			if (pressedConfirm)
			{
				// The popup receives the string before it is cleared, so the next entry starts
				// blank.
				PopupQueueManager.Singleton.AddPopupToQueue(new AddFriendWithCodePopup(keyboard.CurrentString, socialmanager));
				keyboard.ClearEntry();
			}
		}

		public void DrawFriendCodePageManager(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
		{
			paragraph.DrawParagraphTeletext(springfont, spritebatch, Offset + TextLocation, true);
			keyboard.DrawKeyLayoutHolder(spritebatch, spritesheet, springfont, Offset);
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			paragraph = new ParagraphTeletext(false);
			// The paragraph text is the own-code label, the code, then the prompt, joined by "~"
			// and "~~".
			paragraph.SetUpParagraph(AssetContainer.Font, SocialRenderingStrings.YourFriendCode + "~" + MyFriendCode + "~~" + SocialRenderingStrings.EnterFriendCode, rootPanel.GetPanelSize().X * 0.8f, OrientationMath.GetScaleToMatchRotation(3f), TextSettings.LineHeightMultiplier);
			paragraph.AutoCompleteParagraph();
			paragraph.linemaker.SetAllColours(ColourData.FriendCodeTextColour);
			paragraph.linemaker.UpperCase = CurrentTheme.RenderTextInCaps;
			TextLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 20f);
			keyboard.SetPositionsOnRotate(rootPanel);
		}
	}
}
