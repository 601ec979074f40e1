using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using GalvoVio.Rendering;
using GalvoVio.Text;
using Spring.UI.Panel.SubPanel.BottomBarButtons;
using Spring.UI.Themes;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
	/// <summary>
	/// Shown in place of a page that needs the player signed in, or connected to the server. It says
	/// why, and its button slides it away (lerper 0 to 1) to show the sign-in page under it. While
	/// it waits for the friends list it reopens the friends list once the list has come.
	/// </summary>
	class SignInMessageManager
	{
		public LerpHandler_Float lerper;

		ParagraphTeletext paragraph;
		Vector2 TextLocation;
		string Message;
		BottomBarButtonManager bottomBarButtons;
		bool WaitingForFriendsList;

		public SignInMessageManager(SubPanelState blockedState, bool notConnectedToServer, PanelBase rootPanel, bool waitingForFriendsList)
		{
			lerper = new LerpHandler_Float();
			WaitingForFriendsList = waitingForFriendsList;

			if(waitingForFriendsList)
			{
				Message = SocialRenderingStrings.WaitingForServerMessage;
			}
			else if(notConnectedToServer)
			{
				Message = SocialRenderingStrings.Error_NotConnected;
			}
			else
			{
				Message = SocialRenderingStrings.DefaultMessage.TrimEnd() + GetReason(blockedState);
			}

			bottomBarButtons = new BottomBarButtonManager(new List<string>() { SocialRenderingStrings.GoToLoginPageButton }, rootPanel);
			bottomBarButtons.Activate();
			SetPositionsOnRotate(rootPanel);
		}

		static string GetReason(SubPanelState blockedState)
		{
			switch(blockedState)
			{
				case SubPanelState.ADD_FRIENDS_LIST:
					return SocialRenderingStrings.AddFriendsMessage;
				case SubPanelState.DISPLAY_NAME:
					return SocialRenderingStrings.SetDisplayNameMessage;
				case SubPanelState.FRIEND_CODE:
					return SocialRenderingStrings.UseFriendCodeMessage;
				case SubPanelState.FRIENDS_LIST:
					return SocialRenderingStrings.ViewFriendsMessage;
				case SubPanelState.CLAN:
					return SocialRenderingStrings.UseClanMessage;
				case SubPanelState.CLOUD_SAVE:
					return SocialRenderingStrings.UseCloudSaveMessage;
			}
			return "";
		}

		/// <summary>
		/// True once the message has slid fully away.
		/// </summary>
		public bool LerpComplete()
		{
			return lerper.TargetValue == 1f && lerper.Value == 1f;
		}

		/// <summary>
		/// The message takes no back button press, so backButtonPressed always comes back false.
		/// </summary>
		public void UpdateSignInMessageManager(Player player, float DeltaTime, Vector2 Offset, ref bool exit, out bool backButtonPressed)
		{
			backButtonPressed = false;
			lerper.UpdateLerpHandler(DeltaTime);

			if(WaitingForFriendsList && !BrasaVel.SocialManagerMain.WaitingToGetFriendsListOnLogin)
			{
				WaitingForFriendsList = false;
				SocialRenderSubPanel.ChangeSubPanelState(SubPanelState.FRIENDS_LIST, true);
				return;
			}

			if(lerper.TargetValue != 0f)
			{
				return;
			}

			int buttonPressed;
			bottomBarButtons.UpdateBottomBarButtonManager(player, DeltaTime, Offset, out buttonPressed);
			if(buttonPressed > -1)
			{
				lerper.SetLerp(false, 0f, 1f, 3f);
			}
		}

		Vector2 GetLerpOffset()
		{
			if(Orientation.IsLandscape)
			{
				return new Vector2(0f, -Galvovio.ReferenceScreenRes.Y * lerper.Value);
			}
			return new Vector2(-Galvovio.ReferenceScreenRes.X * lerper.Value, 0f);
		}

		public void DrawSignInMessageManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
		{
			Offset += GetLerpOffset();
			paragraph.DrawParagraphTeletext(springfont, spritebatch, Offset + TextLocation, true);
			bottomBarButtons.DrawBottomBarButtonManager(Offset, springfont, spritebatch);
		}

		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			paragraph = new ParagraphTeletext(false);
			paragraph.SetUpParagraph(AssetContainer.Font, Message, rootPanel.GetPanelSize().X * 0.8f, OrientationMath.GetScaleToMatchRotation(3f), TextSettings.LineHeightMultiplier);
			paragraph.AutoCompleteParagraph();
			paragraph.linemaker.SetAllColours(ColourData.TextColour);
			paragraph.linemaker.UpperCase = CurrentTheme.RenderTextInCaps;
			TextLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 50f);
			bottomBarButtons.SetPositionsOnRotate(rootPanel);
		}
	}
}
