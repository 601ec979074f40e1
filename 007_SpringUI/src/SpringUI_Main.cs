using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Player;
using Spring.Comms;
using Spring.UI.Popup;
using BrasaVel;

namespace Spring.UI
{
	/// <summary>
	/// The social UI: a main panel of page buttons and a sub panel showing one page, side by side in
	/// landscape. In portrait only one shows at a time: the sub panel slides in over the main panel
	/// when a page is picked and back out when it closes (SubPanelState.COUNT).
	/// </summary>
	class SpringUI_Main
	{
		static SpringUI_Main instance;

		internal static SpringUI_Main Instance
		{
			get
			{
				if( instance == null )
				{
					instance = new SpringUI_Main();
				}
				return instance;
			}
		}

		/// <summary>
		/// Gaps between the panels and the screen edges: top, bottom, left, right.
		/// </summary>
		internal static float[] Paddings = new float[] { 0f, 0f, 0f, 0f };
		internal static float MainPanelWidth = SpringUI_Info.MainPanelWidth;
		internal static float SubPanelWidth = Galvovio.ReferenceScreenRes.X - SpringUI_Info.MainPanelWidth;

		/// <summary>
		/// While set, opening the clan page first asks the server for the user's clan.
		/// </summary>
		internal static bool RefreshClan = true;
		/// <summary>
		/// The party the clan pages show and change.
		/// </summary>
		internal static PartyType partytype = PartyType.Clan;

		/// <summary>
		/// Networks whose connect icon the sign-in page leaves out.
		/// </summary>
		internal static List<SocialType> HideConnectIcon = new List<SocialType>();

		/// <summary>
		/// The game hands over its save to upload, and takes a downloaded save to load.
		/// </summary>
		internal delegate string Del_GetCloudSaveInformation();
		internal delegate void Del_SendCloudSaveInformation( string cloudsave );
		static Del_GetCloudSaveInformation GetCloudSaveInformationCallback;
		static Del_SendCloudSaveInformation SendCloudSaveInformationCallback;

		SocialRenderMainPanel mainPanel;
		SocialRenderSubPanel subPanel;
		LerpHandler_Float portraitLerper;
		SubPanelState forceOnNextOpen = SubPanelState.COUNT;

		SpringUI_Main()
		{
			portraitLerper = new LerpHandler_Float();
		}

		/// <summary>
		/// Hands the UI its font and sprite sheet, the main panel buttons the game offers and the
		/// networks to leave off the sign-in page. This UI has no chat window and signs in on the
		/// platform's own network, so the chat exclusions and the game's network are not kept.
		/// </summary>
		internal static void SetUpSpringUI( SpringFont font, Texture2D socialUI, List<SocialType> excludeSocialTypeInChatWindow, List<SpringUI_Category> availableButtons, List<SocialType> hideConnectIcon, SocialType mainSocialType )
		{
			AssetContainer.Font = font;
			AssetContainer.SocialSprite = socialUI;
			SpringUI_Info.AvailableButtonsList = availableButtons;
			HideConnectIcon = hideConnectIcon;
		}

		internal static void SetCloudSaveInformation( Del_GetCloudSaveInformation getCloudSave )
		{
			GetCloudSaveInformationCallback = getCloudSave;
		}

		internal static void RetrieveCloudSaveInformation( Del_SendCloudSaveInformation sendCloudSave )
		{
			SendCloudSaveInformationCallback = sendCloudSave;
		}

		/// <summary>
		/// The game's save as it should go up to the cloud; empty when the game gave no callback.
		/// </summary>
		internal static string GetCloudSaveInformation()
		{
			if( GetCloudSaveInformationCallback == null )
			{
				return "";
			}
			return GetCloudSaveInformationCallback();
		}

		/// <summary>
		/// Hands a save taken from the cloud to the game to load.
		/// </summary>
		internal static void SendCloudSaveInformation( string cloudsave )
		{
			if( SendCloudSaveInformationCallback != null )
			{
				SendCloudSaveInformationCallback( cloudsave );
			}
		}

		internal void SetLanguage( Language language )
		{
			Localization.TextDB.SetLanguage( language );
		}

		/// <summary>
		/// The next InitPanels opens straight on this page.
		/// </summary>
		internal void ForceToThisOnNextOpen( SubPanelState state )
		{
			forceOnNextOpen = state;
		}

		/// <summary>
		/// Opens the UI: builds both panels for this orientation, with no popup left from last time.
		/// </summary>
		internal void InitPanels( SocialManagerMain socialmanager )
		{
			float sideWidth = Galvovio.ReferenceScreenRes.X - Paddings[ 2 ] - Paddings[ 3 ];
			if( Orientation.IsLandscape )
			{
				MainPanelWidth = SpringUI_Info.MainPanelWidth;
				SubPanelWidth = sideWidth - MainPanelWidth;
			}
			else
			{
				MainPanelWidth = sideWidth;
				SubPanelWidth = sideWidth;
			}

			PopupQueueManager.Singleton.ClearPopupQueue();
			portraitLerper.Value = 0f;
			mainPanel = new SocialRenderMainPanel( SpringUI_Info.PanelsWillLerpOn_OnStart );
			subPanel = new SocialRenderSubPanel( socialmanager );

			if( forceOnNextOpen != SubPanelState.COUNT )
			{
				ChangeState( forceOnNextOpen, true );
				forceOnNextOpen = SubPanelState.COUNT;
			}
		}

		/// <summary>
		/// Shows this page in the sub panel. COUNT closes the sub panel, which in portrait slides the
		/// main panel back in.
		/// </summary>
		internal void ChangeState( SubPanelState state, bool forceChange = false )
		{
			if( state == SubPanelState.COUNT )
			{
				portraitLerper.SetLerp( false, portraitLerper.Value, 0f, 3f );
				return;
			}
			SocialRenderSubPanel.ChangeSubPanelState( state, forceChange );
			portraitLerper.SetLerp( false, portraitLerper.Value, -1f, 3f );
		}

		internal SubPanelState GetState()
		{
			return subPanel.GetState();
		}

		Vector2 GetPortraitOffset()
		{
			if( Orientation.IsLandscape )
			{
				return Vector2.Zero;
			}
			return new Vector2( portraitLerper.Value * Galvovio.ReferenceScreenRes.X, 0f );
		}

		/// <summary>
		/// Closed is set when the main panel is closed. A popup on screen gets the input first, and
		/// the back button press is its alone; in portrait only the panel on screen takes input.
		/// The back button press is used up by whatever acts on it. Nothing here forces the game out
		/// of the UI, so ForceOffUI stays false.
		/// </summary>
		internal void Update( Player player, float DeltaTime, SocialManagerMain socialmanager, out bool Closed, ref bool backButtonPressed, out bool ForceOffUI )
		{
			Closed = false;
			ForceOffUI = false;

			portraitLerper.UpdateLerpHandler( DeltaTime );
			bool popupShown = PopupQueueManager.Singleton.PopupActive();
			PopupQueueManager.Singleton.UpdatePopupQueueManager( player, socialmanager, DeltaTime, ref backButtonPressed );
			if( popupShown )
			{
				backButtonPressed = false;
			}

			Vector2 portraitOffset = GetPortraitOffset();
			bool subPanelShown = Orientation.IsLandscape || portraitLerper.TargetValue != 0f;

			if( subPanelShown )
			{
				subPanel.UpdateSocialRenderSubPanel( player, socialmanager, DeltaTime, portraitOffset, ref backButtonPressed );
			}
			if( !subPanelShown || Orientation.IsLandscape )
			{
				mainPanel.UpdateSocialRenderMainPanel( player, socialmanager, DeltaTime, portraitOffset, out Closed, ref backButtonPressed );
			}
		}

		internal void Draw( Vector2 offset, SpriteBatch spritebatch )
		{
			Vector2 portraitOffset = offset + GetPortraitOffset();
			mainPanel.DrawSocialRenderMainPanel( spritebatch, AssetContainer.Font, portraitOffset );
			subPanel.DrawSocialRenderSubPanel( spritebatch, AssetContainer.Font, AssetContainer.SocialSprite, portraitOffset );
			PopupQueueManager.Singleton.DrawPopupQueueManager( AssetContainer.Font, spritebatch );
		}
	}
}
