/*
 * Hosts the social sub panel, which shows one page at a time and slides pages in and out. Any code
 * can request a page through the static ChangeSubPanelState, which records it in nextState. The
 * next update then either rebuilds at once or first slides the panel off, after which RefreshPanel
 * consumes the request, builds a fresh manager for that page and slides it back on. RefreshPanel
 * can redirect gated pages to the login page behind a sign-in message. Update, Draw and
 * SetPositionsOnRotate each dispatch on currentState to the matching manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;

namespace Spring.UI
{
	class SocialRenderSubPanel : Panel.PanelBase
	{
		/// <summary>
		/// These are static so the static ChangeSubPanelState can set them. COUNT in nextState
		/// means no page change is pending.
		/// </summary>
		static SubPanelState currentState = SubPanelState.COUNT;
		static SubPanelState nextState = SubPanelState.COUNT;
		
		/// <summary>
		/// The slide value runs from 0, on screen, to 1, shifted right by one full SubPanelWidth.
		/// lerpingOff marks a slide-off that must end in RefreshPanel.
		/// </summary>
		LerpHandler_Float lerper;
		bool lerpingOff;

		/// <summary>
		/// Both are set by ChangeSubPanelState and cleared by the update that acts on them.
		/// ForceRefreshPanel rebuilds even when the requested page is the current one, and SkipLerp
		/// rebuilds without the slide-off.
		/// </summary>
		static bool ForceRefreshPanel = false;
		static bool SkipLerp = false;

		/// <summary>
		/// True while a sign-in message covers the login page; it also lets a repeat request for
		/// the same page pass ChangeSubPanelState.
		/// </summary>
		static bool signInMessageActive;

		/// <summary>
		/// One manager per page, each recreated only when RefreshPanel opens its page; only the one
		/// matching currentState is used.
		/// </summary>
		Panel.SubPanel.SocialLoginStatus.SocialLoginStatusManager loginManager;
		Panel.SubPanel.FriendCode.FriendCodePageManager friendCodeManager;
		Panel.SubPanel.DisplayName.DisplayNameManager displayNameManager;
		Panel.SubPanel.Friends.FriendsListManager friendsListManager;
		Panel.SubPanel.AddFriendsFromSocial.AddFriendsManager addFriendsManager;
		OurGames.AboutUsManager aboutusmanager;
		Panel.SubPanel.Clan.ClanPageManager clanManager;
		Panel.SubPanel.CloudSave.GameCloudSaveManager cloudSaveManager;
		Panel.SubPanel.CodeEntry.CodeEntryManager codeEntryManager;

		Panel.SubPanel.MustSignInMessage.SignInMessageManager signInMessageManager;
		
		/// <summary>
		/// The base panel is centred half a width past the main panel and the left padding. Its
		/// height is the reference screen height less Paddings[0] and Paddings[1].
		/// </summary>
		public SocialRenderSubPanel(BrasaVel.SocialManagerMain socialmanager):
		base
		(
			"",
			false,
			new Vector2(SpringUI_Main.Paddings[2] + SpringUI_Main.MainPanelWidth + SpringUI_Main.SubPanelWidth * 0.5f, SpringUI_Main.Paddings[0]),
			SpringUI_Main.SubPanelWidth,
			Galvovio.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1]
		)
		{
			lerper = new LerpHandler_Float ();
			// Begin off screen, so the LerpOn at the end of RefreshPanel slides the first page,
			// the login page, in from 1 to 0.
			lerper.Value = 1.0f;
			
			nextState = SubPanelState.SOCIAL_LOGIN;
			RefreshPanel (socialmanager);
			lerpingOff = false;
			signInMessageActive = false;
		}

		/// <summary>
		/// In portrait every request is forced through. Otherwise a request for the page already
		/// shown is dropped unless it is forced or a sign-in message is up, which lets the user
		/// retry the gated page. Values at or past COUNT never become nextState. A request made
		/// during a slide-off replaces nextState, so the refresh opens the latest page asked for.
		/// </summary>
		public static void ChangeSubPanelState(SubPanelState state, bool forceChange = false, bool _skiplerp = false)
		{
			if (!Orientation.IsLandscape) 
			{
				forceChange = true;
			}

			if(!forceChange && (state == currentState) && !signInMessageActive)
			{
				return;
			}

			ForceRefreshPanel = true;
			SkipLerp = _skiplerp;


			if (state >= SubPanelState.COUNT) 
			{
				return;	
			}

			nextState = state;
		}

		public SubPanelState GetState()
		{
			return currentState;
		}

		/// <summary>
		/// Slides the panel off like LerpOff, but leaves lerpingOff false, so no RefreshPanel
		/// follows when the slide ends.
		/// </summary>
		public void Hide()
		{
			lerper.SetLerp (false, 0.0f, 1.0f, 3, false);
		}

		/// <summary>
		/// Slides from 0 to 1. Setting lerpingOff makes the update loop wait for the value 1 and
		/// then call RefreshPanel.
		/// </summary>
		void LerpOff()
		{
			lerper.SetLerp (false, 0.0f, 1.0f, 3, false);

			lerpingOff = true;
		}
		
		void LerpOn()
		{
			lerper.SetLerp (false, 1.0f, 0.0f, 3, false);

			lerpingOff = false;
		}
		
		/// <summary>
		/// Opens the pending page. It moves nextState into currentState and clears it, then decides
		/// whether a sign-in message must replace the page. It then builds the page's manager, sets
		/// the header back button, lays out the panel and starts the slide on. The login, cloud
		/// save and about pages open without checks; every other page is gated.
		/// </summary>
		void RefreshPanel(BrasaVel.SocialManagerMain socialmanager)
		{
			currentState = nextState;
			nextState = SubPanelState.COUNT;
			signInMessageActive = false;

			bool showSignInMessage = false;
			bool waitingForfriendsList = false;

			// Gating rules: add friends needs a Facebook sign-in. The friends list shows a waiting
			// message while the friends list requested at login is still pending. Any other gated
			// page needs either a valid pairing for the platform's best social type or a Facebook
			// pairing.
			if (((currentState != SubPanelState.SOCIAL_LOGIN) 
				&& (currentState != SubPanelState.CLOUD_SAVE)
				&& (currentState != SubPanelState.ABOUT)))
			{
				Spring.Comms.SocialType socialType = BrasaVel.SocialManagerMain.GetBestSocialTypeForThisPlatform();

				bool authIDValid = false;
				socialmanager.GetUser ().GetThisSocialPair (socialType, out authIDValid);

				bool hasFacebookLink = false;
				socialmanager.GetUser ().GetThisSocialPair (Spring.Comms.SocialType.Facebook, out hasFacebookLink);

				if (currentState == SubPanelState.ADD_FRIENDS_LIST)
				{
					if(!socialmanager.GetIsSignedIn(Spring.Comms.SocialType.Facebook))
					{
						showSignInMessage = true;
					}
				}
				else if((currentState == SubPanelState.FRIENDS_LIST) && BrasaVel.SocialManagerMain.WaitingToGetFriendsListOnLogin)
				{
					showSignInMessage = true;
					waitingForfriendsList = true;
				}
				else if(!authIDValid && !hasFacebookLink)
				{
					showSignInMessage = true;
				}
			}

			if(showSignInMessage)
			{
				// The message keeps the requested page. currentState becomes the login page, with
				// a fresh login manager to show once the message has slid away.
				signInMessageManager = new Panel.SubPanel.MustSignInMessage.SignInMessageManager(currentState, false, this, waitingForfriendsList);
				signInMessageActive = true;
				loginManager = new Panel.SubPanel.SocialLoginStatus.SocialLoginStatusManager(socialmanager, this);
				currentState = SubPanelState.SOCIAL_LOGIN;
			}
			else if(((currentState != SubPanelState.SOCIAL_LOGIN) 
				&& (currentState != SubPanelState.CLOUD_SAVE)
			        && (currentState != SubPanelState.ABOUT))
			        && !Spring.Comms.SpringCommManager.Singleton.ConnectedToServer && !BrasaVel.DebugFlags.SkipServer)
			{
				// This branch covers a user who is signed in but not connected to the server,
				// unless the debug flag skips the server. It makes the same redirect, with the
				// message's second argument set to true instead of false.
				signInMessageManager = new Panel.SubPanel.MustSignInMessage.SignInMessageManager(currentState, true, this, false);
				signInMessageActive = true;
				loginManager = new Panel.SubPanel.SocialLoginStatus.SocialLoginStatusManager(socialmanager, this);
				currentState = SubPanelState.SOCIAL_LOGIN;
			}
			else
			{
				// No gate applies, so a new manager is built for the page, replacing any instance
				// from an earlier visit.
				switch(currentState)
				{
				case SubPanelState.SOCIAL_LOGIN:
					loginManager = new Panel.SubPanel.SocialLoginStatus.SocialLoginStatusManager(socialmanager, this);
					break;
				case SubPanelState.DISPLAY_NAME:
					displayNameManager = new Panel.SubPanel.DisplayName.DisplayNameManager(socialmanager.GetUser(), this);
					break;
				case SubPanelState.FRIENDS_LIST:
					friendsListManager = new Panel.SubPanel.Friends.FriendsListManager(socialmanager.GetUser(), this);
					break;
				case SubPanelState.ADD_FRIENDS_LIST:
					addFriendsManager= new Panel.SubPanel.AddFriendsFromSocial.AddFriendsManager(socialmanager, this);
					break; 
				case SubPanelState.FRIEND_CODE:
					friendCodeManager = new Panel.SubPanel.FriendCode.FriendCodePageManager(socialmanager, this);
					break;
				case SubPanelState.CLAN:
					// Only when RefreshClan is set, the user's party is requested (unless the
					// server is skipped) and a popup is queued, both before the clan page manager
					// is built.
					if(SpringUI_Main.RefreshClan)
					{
						bool isInClan = false;
						
						//Need to do this each time in case we've promoted our friend to a spot.
						if(!isInClan)
						{
							if(!BrasaVel.DebugFlags.SkipServer)
							{
								socialmanager.GetUser().GetParty(SpringUI_Main.partytype);
							}

							Popup.GetUserClanPopup popup = new Popup.GetUserClanPopup();
							Popup.PopupQueueManager.Singleton.AddPopupToQueue(popup);
						}
					}
					
					clanManager = new Panel.SubPanel.Clan.ClanPageManager(socialmanager, this);
					break;
				case SubPanelState.CLOUD_SAVE:
					cloudSaveManager = new Panel.SubPanel.CloudSave.GameCloudSaveManager(socialmanager, this);
					break;
				case SubPanelState.ABOUT:
					aboutusmanager = new OurGames.AboutUsManager(this);
					break;
				case SubPanelState.REDEEM_CODE:
					codeEntryManager = new Panel.SubPanel.CodeEntry.CodeEntryManager(this);
					break;
				}
			}
			
			// The back button is hidden only when the flag is on and the screen is landscape; in
			// portrait it is always shown.
			if(FlagSettings.RemoveSubPanelBackButtonIfLandScape && Orientation.IsLandscape)
			{
				SetHeaderBackButtonActive (false);
			}
			else
			{
				SetHeaderBackButtonActive (true);
			}


			// Position the new manager for the current orientation before it is first drawn, then
			// slide it on from 1 to 0.
			SetPositionsOnRotate ();
			
			LerpOn ();
		}
		
		/// <summary>
		/// Per-frame update. The slide advances first, then any pending page change is handled,
		/// then the base panel and at most one page manager receive input.
		/// </summary>
		public void UpdateSocialRenderSubPanel(Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime, Vector2 portraitOffset, ref bool backButtonPressed)
		{
			lerper.UpdateLerpHandler (DeltaTime);
			
			bool exit = false;

			// In portrait the sub panel sits one reference screen width to the right of the
			// caller's offset, so moving portraitOffset scrolls between the main and sub panels.
			if (!Orientation.IsLandscape) 
			{
				portraitOffset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
			}

			// A pending change is acted on only when no slide-off is running. In landscape without
			// SkipLerp, it starts the slide-off and the rebuild waits for it. In portrait, or with
			// SkipLerp, the page is rebuilt in this frame. Both flags are cleared either way.
			if(!lerpingOff)
			{
				if (nextState != SubPanelState.COUNT) 
				{
					if(nextState != currentState || ForceRefreshPanel)
					{
						if(Orientation.IsLandscape && !SkipLerp)
						{
							LerpOff ();
						}
						else
						{				
							RefreshPanel (socialmanager);
						}

						ForceRefreshPanel = false;
						SkipLerp = false;
					}
				}
			}

			// The second step of a landscape change: once fully off screen (or at once in
			// portrait), rebuild the page, which also starts the slide back on.
			if(lerpingOff && (!Orientation.IsLandscape || lerper.Value == 1.0f))
			{
				RefreshPanel(socialmanager);
			}
			
			// For example, with a slide value of 0.5 and a SubPanelWidth of 400, the page is
			// placed 200 units right of its resting position.
			Vector2 renderOffset = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth, 0) + portraitOffset;

			UpdatePanel (player, DeltaTime, renderOffset, out exit, ref backButtonPressed);

			// While a popup is shown, the base panel still updates, but the page managers get no
			// input and exit is not handled.
			if (Popup.PopupQueueManager.Singleton.PopupActive ()) 
			{
				return;
			} 

			switch(currentState)
			{
			case SubPanelState.SOCIAL_LOGIN:

				// The message updates on its own. Once its slide reports complete, later frames
				// send input to the login manager instead.
				if(signInMessageActive)
				{
					bool backButtonPressedNotIfUsedForThis = false;
					signInMessageManager.UpdateSignInMessageManager(player, DeltaTime, renderOffset, ref exit, out backButtonPressedNotIfUsedForThis);

					if(signInMessageManager.LerpComplete())
					{
						signInMessageActive = false;
					}
				}
				else
				{
					loginManager.UpdateSocialLoginStatusManager (player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				}
				break;
			case SubPanelState.DISPLAY_NAME:
				displayNameManager.UpdateDisplayNameManager (player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.FRIENDS_LIST:
				friendsListManager.UpdateFriendsListManager(player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.ADD_FRIENDS_LIST:
				addFriendsManager.UpdateAddFriendsManager(player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.FRIEND_CODE:         
				friendCodeManager.UpdateFriendCodePageManager (player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.CLAN:
				clanManager.UpdateBrowseClanManager (player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.CLOUD_SAVE:
				cloudSaveManager.UpdateGameCloudSaveManager (player, socialmanager, this, DeltaTime, renderOffset, ref exit);
				break;
			case SubPanelState.ABOUT:
				aboutusmanager.UpdateAboutUsManager(player, DeltaTime, this);
				break;
			case SubPanelState.REDEEM_CODE:
				codeEntryManager.UpdateCodeEntryManager (player, renderOffset, DeltaTime, socialmanager);
				break;
			}
			
			// A page asked to leave. Landscape returns to the login page; portrait passes COUNT to
			// SpringUI_Main instead.
			if (exit) 
			{
				if(Orientation.IsLandscape)
				{
					SpringUI_Main.Instance.ChangeState (SubPanelState.SOCIAL_LOGIN, false);
				}
				else
				{
					SpringUI_Main.Instance.ChangeState (SubPanelState.COUNT, false);
				}
			}
		}
		
		/// <summary>
		/// Draws the frame, then the page, then the header, so the header sits above the page
		/// content. In landscape only the slide offset is applied; in portrait the shifted
		/// portraitOffset is added, as in the update.
		/// </summary>
		public void DrawSocialRenderSubPanel(SpriteBatch spritebatch, SpringFont springfont, Texture2D TRCSpriteSheet, Vector2 portraitOffset)
		{
			Vector2 renderOffset = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth, 0);

			if (!Orientation.IsLandscape) 
			{
				portraitOffset.X += GalvoVio.Galvovio.ReferenceScreenRes.X;
				renderOffset += portraitOffset;
			}

			DrawPanelFrame(renderOffset, spritebatch);
			
			switch(currentState)
			{
			case SubPanelState.SOCIAL_LOGIN:

				Vector2 areaDrawOffset = renderOffset;

				// The login page is drawn after the message, pushed away by one reference screen
				// height (landscape) or width (portrait) times (1 - message slide value). At a
				// message value of 0.25, for example, it is three quarters of a screen away.
				if(signInMessageActive)
				{
					signInMessageManager.DrawSignInMessageManager(areaDrawOffset, springfont, spritebatch);

					if(Orientation.IsLandscape)
					{
						areaDrawOffset.Y += Galvovio.ReferenceScreenRes.Y * (1 - signInMessageManager.lerper.Value);
					}
					else
					{
						areaDrawOffset.X += Galvovio.ReferenceScreenRes.X * (1 - signInMessageManager.lerper.Value);
					}
				}

				loginManager.DrawSocialLoginStatusManager(areaDrawOffset, TRCSpriteSheet, springfont, spritebatch, this);
				break;
			case SubPanelState.DISPLAY_NAME:
				displayNameManager.DrawDisplayNameManager(renderOffset, springfont, spritebatch, this);
				break;
			case SubPanelState.FRIENDS_LIST:
				friendsListManager.DrawFriendsListManager(renderOffset, springfont, spritebatch, this);
				break;
			case SubPanelState.ADD_FRIENDS_LIST:
				addFriendsManager.DrawAddFriendsManager(renderOffset, springfont, spritebatch, this);
				break;
			case SubPanelState.FRIEND_CODE:
				friendCodeManager.DrawFriendCodePageManager(renderOffset, TRCSpriteSheet, springfont, spritebatch);
				break;
			case SubPanelState.CLAN:
				clanManager.DrawBrowseClanManager(renderOffset, TRCSpriteSheet, springfont, spritebatch, this);
				break;
			case SubPanelState.CLOUD_SAVE:
				cloudSaveManager.DrawGameCloudSaveManager(renderOffset, TRCSpriteSheet, springfont, spritebatch);
				break;
			case SubPanelState.ABOUT:
				aboutusmanager.DrawAboutUsManager(renderOffset, TRCSpriteSheet, springfont, spritebatch);
				break;
			case SubPanelState.REDEEM_CODE:
				codeEntryManager.DrawCodeEntryManager(renderOffset, TRCSpriteSheet, springfont, spritebatch);
				break;
			}
			
			DrawPanelHeader(renderOffset, springfont, spritebatch);
		}
		
		/// <summary>
		/// Re-lays out the base panel for the current orientation. In portrait the main panel width
		/// is left out of X, because the portrait offset moves the panel instead. Then only the
		/// manager for currentState is repositioned; RefreshPanel calls this for each new page.
		/// </summary>
		public void SetPositionsOnRotate()
		{
			Vector2 renderoffset = Vector2.Zero;
			
			if(Orientation.IsLandscape)
			{
				renderoffset.X = SpringUI_Main.MainPanelWidth + SpringUI_Main.SubPanelWidth * 0.5f + SpringUI_Main.Paddings[2];
				renderoffset.Y = SpringUI_Main.Paddings[0] + GetPanelBorderTopBottomWidth() * 0.5f;
			}
			else
			{
				renderoffset.X = SpringUI_Main.Paddings[2] + SpringUI_Main.SubPanelWidth * 0.5f;
				renderoffset.Y = SpringUI_Main.Paddings[0] + GetPanelBorderTopBottomWidth() * 0.5f;
			}
			
			SetPositionsOnRotate(renderoffset, SpringUI_Main.SubPanelWidth, Galvovio.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1]);

			switch(currentState)
			{
			case SubPanelState.SOCIAL_LOGIN:
				loginManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.DISPLAY_NAME:
				displayNameManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.FRIENDS_LIST:
				friendsListManager.SetPositionsOnRotate();
				break;
			case SubPanelState.ADD_FRIENDS_LIST:
				addFriendsManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.FRIEND_CODE:  
				friendCodeManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.CLAN:
				clanManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.CLOUD_SAVE:
				cloudSaveManager.SetPositionsOnRotate();
				break;
			case SubPanelState.SIGN_IN_MESSAGE:
				signInMessageManager.SetPositionsOnRotate(this);
				break;
			case SubPanelState.REDEEM_CODE:
				codeEntryManager.SetPositionsOnRotate(this);
				break;
			}
		}
	}
}
