/*
 * Builds the main panel's list of page buttons once, in its constructor, from the categories the
 * game makes available, in the order they are listed. Each category maps to one or more sub-panel
 * pages, and each page gets a single button even when several categories name it. Each frame, the
 * update passes input first to the panel frame and then to the buttons. A pressed button's index
 * picks the matching page, and the UI's shared state switches to it. On rotation, the frame and
 * the buttons are re-laid out from the current screen size.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Player;
using BrasaVel;

namespace Spring.UI.Panel.MainPanel
{
	/// <summary>
	/// The main panel: a button for each page the game's categories offer, in the order asked for.
	/// Pressing one shows that page in the sub panel; closing the panel closes the UI.
	/// </summary>
	class MainPanelManager : PanelBase
	{
		/// <summary>
		/// Holds one button for each page, in the same order as the page list.
		/// </summary>
		PanelButtonsContainer buttonsContainer;
		/// <summary>
		/// The pages behind the buttons. Each entry is added at the same time as its button, so a
		/// pressed button's index looks up its page here.
		/// </summary>
		List<SubPanelState> buttonStates;

		public MainPanelManager()
			: base
			(
				SocialRenderingStrings.MainPageHeading,
				FlagSettings.BackButtonOnMainPanel,
				GetPanelCentre(),
				SpringUI_Main.MainPanelWidth,
				GetPanelHeight()
			)
		{
			// The container must exist before SetPositionsOnRotate is called at the end of the
			// constructor, because that call lays it out.
			buttonsContainer = new PanelButtonsContainer( new Vector2( GetPanelStartX(), GetPanelStartY() ), GetPanelSize() );
			buttonStates = new List<SubPanelState>();
			// With no category list there are no buttons, and the panel shows only its frame and
			// header.
			if( SpringUI_Info.AvailableButtonsList != null )
			{
				foreach( SpringUI_Category category in SpringUI_Info.AvailableButtonsList )
				{
					foreach( SubPanelState state in GetPagesOfCategory( category ) )
					{
						// Skips pages already added. For example, the list {Friends, YourAccount,
						// Friends} gives FRIENDS_LIST, SOCIAL_LOGIN, CLOUD_SAVE and REDEEM_CODE,
						// so four buttons.
						if( !buttonStates.Contains( state ) )
						{
							buttonStates.Add( state );
							// Each button is 80% of the main panel's width.
							buttonsContainer.AddButton( GetPageButtonText( state ), SpringUI_Main.MainPanelWidth * 0.8f );
						}
					}
				}
			}
			SetPositionsOnRotate();
		}

		static float GetPanelHeight()
		{
			// Screen height less the top and bottom paddings. If the screen were 768 high with
			// paddings of 20 and 20, the panel would be 728 high.
			return Galvovio.ReferenceScreenRes.Y - SpringUI_Main.Paddings[ 0 ] - SpringUI_Main.Paddings[ 1 ];
		}

		static Vector2 GetPanelCentre()
		{
			// Paddings[2] sets the left edge and Paddings[0] the top edge. With the numbers above
			// and a top padding of 20, the centre Y would be 20 + 364 = 384.
			return new Vector2( SpringUI_Main.Paddings[ 2 ] + SpringUI_Main.MainPanelWidth * 0.5f, SpringUI_Main.Paddings[ 0 ] + GetPanelHeight() * 0.5f );
		}

		/// <summary>
		/// The pages in this part behind each category. Recent actions and the scoreboard have no
		/// page here, so they add no button.
		/// </summary>
		static SubPanelState[] GetPagesOfCategory( SpringUI_Category category )
		{
			switch( category )
			{
				case SpringUI_Category.UserPage:
					return new SubPanelState[] { SubPanelState.DISPLAY_NAME };
				case SpringUI_Category.Friends:
					return new SubPanelState[] { SubPanelState.FRIENDS_LIST };
				case SpringUI_Category.Invites:
					return new SubPanelState[] { SubPanelState.FRIEND_CODE };
				case SpringUI_Category.AddFriends:
					return new SubPanelState[] { SubPanelState.ADD_FRIENDS_LIST };
				case SpringUI_Category.About:
					return new SubPanelState[] { SubPanelState.ABOUT };
				case SpringUI_Category.Clan:
					return new SubPanelState[] { SubPanelState.CLAN };
				case SpringUI_Category.YourAccount:
					return new SubPanelState[] { SubPanelState.SOCIAL_LOGIN, SubPanelState.CLOUD_SAVE, SubPanelState.REDEEM_CODE };
			}
			// Categories without a page here give an empty array, so they add no button.
			return new SubPanelState[ 0 ];
		}

		static string GetPageButtonText( SubPanelState state )
		{
			switch( state )
			{
				case SubPanelState.SOCIAL_LOGIN:
					return SocialRenderingStrings.SocialLoginButton;
				case SubPanelState.DISPLAY_NAME:
					return SocialRenderingStrings.DisplayNameButton;
				case SubPanelState.FRIENDS_LIST:
					return SocialRenderingStrings.FriendsListButton;
				case SubPanelState.ADD_FRIENDS_LIST:
					return SocialRenderingStrings.AddFriendsButton;
				case SubPanelState.FRIEND_CODE:
					return SocialRenderingStrings.FriendCodeButton;
				case SubPanelState.CLAN:
					return SocialRenderingStrings.ClanButton;
				case SubPanelState.CLOUD_SAVE:
					return SocialRenderingStrings.CloudSaveButton;
				case SubPanelState.ABOUT:
					return Localization.TextDB.GetText( Localization.StringID.About );
				case SubPanelState.REDEEM_CODE:
					return Localization.TextDB.GetText( Localization.StringID.RedeemCode );
			}
			// A page with no label case gets an empty button text.
			return "";
		}

		public void UpdateMainPanelManager( Player player, SocialManagerMain socialmanager, float DeltaTime, Vector2 offset, out bool exit, ref bool backButtonPressed )
		{
			// The frame takes input first, setting exit and the back-button flag, before the
			// buttons are checked.
			UpdatePanel( player, DeltaTime, offset, out exit, ref backButtonPressed );

			int buttonPressed;
			buttonsContainer.UpdatePanelButtonsContainer( player, DeltaTime, offset, out buttonPressed );
			// -1 means no button was released this frame.
			if( buttonPressed > -1 )
			{
				SpringUI_Main.Instance.ChangeState( buttonStates[ buttonPressed ] );
			}
		}

		public void DrawMainPanelManager( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
		{
			DrawPanelFrame( offset, spritebatch );
			buttonsContainer.DrawPanelButtonsContainer( offset, spritebatch );
			// The header is drawn last, so it sits on top of the frame and buttons.
			DrawPanelHeader( offset, springfont, spritebatch );
		}

		public void SetPositionsOnRotate()
		{
			SetPositionsOnRotate( GetPanelCentre(), SpringUI_Main.MainPanelWidth, GetPanelHeight() );
			// The frame is placed first so the buttons lay out against its new bounds.
			buttonsContainer.SetPositionsOnRotate( this );
		}
	}
}
