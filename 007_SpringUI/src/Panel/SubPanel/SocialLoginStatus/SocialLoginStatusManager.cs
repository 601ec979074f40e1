/*
 * Runs the sign-in page as two categories, each a header with a centred row of icons. Game
 * services holds an icon for the platform's best social type and for Facebook, minus any of type
 * None, hidden, or already listed. Link games always holds the single universe icon. Each frame,
 * every service icon's signed-in state is refreshed before its tap is handled. Layout stacks
 * headers and rows downward from the panel's content start.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using Spring.Comms;
using Spring.UI.Popup;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
	/// <summary>
	/// The sign-in page. Under "Game services" is an icon for each network the player can sign in
	/// to here, bright while signed in: tapping one signs in, or offers to log out of Facebook.
	/// Under "Link games" the universe icon tells what it is.
	/// </summary>
	class SocialLoginStatusManager
	{
		/// <summary>
		/// Used both as the vertical gap between headers and rows and as the horizontal gap between
		/// icons.
		/// </summary>
		static float IconGap = 20f;

		SocialLoginCategoryHeader gameServicesHeader;
		SocialLoginCategoryHeader linkGamesHeader;
		List<SocialIcon> serviceIcons;
		List<SocialIcon> linkIcons;

		public SocialLoginStatusManager(SocialManagerMain socialmanager, PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(SocialRenderingStrings.LoginToSocial);

			serviceIcons = new List<SocialIcon>();
			SocialType[] services = new SocialType[] { SocialManagerMain.GetBestSocialTypeForThisPlatform(), SocialType.Facebook };
			for (int i = 0; i < services.Length; i++)
			{
				// If the platform's best type is Facebook, the duplicate check leaves a single
				// Facebook icon.
				if (services[i] != SocialType.None && !SpringUI_Main.HideConnectIcon.Contains(services[i]) && serviceIcons.TrueForAll(icon => icon.GetSocialType() != services[i]))
				{
					serviceIcons.Add(new SocialIcon(services[i], socialmanager));
				}
			}

			linkIcons = new List<SocialIcon>();
			linkIcons.Add(new SocialIcon(SocialType.SELVANEX, socialmanager));

			SetPositionsOnRotate(rootPanel);
		}

		public void UpdateSocialLoginStatusManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool exit)
		{
			for (int i = 0; i < serviceIcons.Count; i++)
			{
				SocialType type = serviceIcons[i].GetSocialType();
				// The state is refreshed first, so a tap on this frame is judged by whether the
				// player is signed in right now.
				serviceIcons[i].SetHasSocial(socialmanager.GetIsSignedIn(type));
				if (serviceIcons[i].UpdateSocialIcon(player, DeltaTime, Offset))
				{
					// Not signed in means a sign-in. Signed-in Facebook offers the logout popup.
					// Any other signed-in icon ignores the tap.
					if (!serviceIcons[i].GetHasSocial())
					{
						socialmanager.SignInTo(type, false);
					}
					else if (type == SocialType.Facebook)
					{
						PopupQueueManager.Singleton.AddPopupToQueue(new FacebookSocialPopup(socialmanager));
					}
				}
			}

			for (int i = 0; i < linkIcons.Count; i++)
			{
				if (linkIcons[i].UpdateSocialIcon(player, DeltaTime, Offset))
				{
					PopupQueueManager.Singleton.AddPopupToQueue(new AboutSelvanexPopup());
				}
			}
		}

		public void DrawSocialLoginStatusManager(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
		{
			gameServicesHeader.DrawSocialLoginCategoryHeader(Offset, springfont, spritebatch);
			linkGamesHeader.DrawSocialLoginCategoryHeader(Offset, springfont, spritebatch);
			for (int i = 0; i < serviceIcons.Count; i++)
			{
				serviceIcons[i].DrawSocialIcon(Offset, spritebatch);
			}
			for (int i = 0; i < linkIcons.Count; i++)
			{
				linkIcons[i].DrawSocialIcon(Offset, spritebatch);
			}
		}

		/// <summary>
		/// Each category is its header with a centred row of icons under it.
		/// </summary>
		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			float width = rootPanel.GetPanelSize().X;
			gameServicesHeader = new SocialLoginCategoryHeader(SocialRenderingStrings.GameServicesHeader, width);
			linkGamesHeader = new SocialLoginCategoryHeader(SocialRenderingStrings.LinkGamesHeader, width);

			// y is measured from the panel's content start. With a header height of 40, a gap of
			// 20 and a row height of 80, the icons sit at 60 and the second header at 160.
			float y = 0f;
			gameServicesHeader.SetPositionsOnRotate(rootPanel, y);
			y += gameServicesHeader.GetHeaderHeight() + IconGap;
			y += PlaceIconRow(serviceIcons, rootPanel, y) + IconGap;
			linkGamesHeader.SetPositionsOnRotate(rootPanel, y);
			y += linkGamesHeader.GetHeaderHeight() + IconGap;
			PlaceIconRow(linkIcons, rootPanel, y);
		}

		/// <summary>
		/// Returns the height of the row.
		/// </summary>
		float PlaceIconRow(List<SocialIcon> icons, PanelBase rootPanel, float y)
		{
			float rowHeight = 0f;
			for (int i = 0; i < icons.Count; i++)
			{
				// The scale must be set before DrawRect times scale is read below.
				icons[i].SetPositionsOnRotate(3f);
				float iconWidth = icons[i].DrawRect.Width * icons[i].scale;
				rowHeight = System.Math.Max(rowHeight, icons[i].DrawRect.Height * icons[i].scale);
				// Icons are spread evenly around the panel centre. With two icons the offsets are
				// −0.5 and +0.5 times the width plus gap. Each centre sits below y by half the
				// largest height seen so far.
				icons[i].vLocation = new Vector2(rootPanel.GetPanelCenterX() + (i - (icons.Count - 1) * 0.5f) * (iconWidth + IconGap), rootPanel.GetPanelStartY() + y + rowHeight * 0.5f);
			}
			return rowHeight;
		}
	}
}
