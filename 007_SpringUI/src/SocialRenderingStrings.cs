/*
 * Holds the user-facing text for the social panels as compile-time constants. The text is grouped
 * by page: main buttons, clan, cloud save, sub panel headings, messages, server action buttons,
 * platform names and errors. Because they are const, the values are copied into each place that
 * uses them at compile time, so changing one needs those users rebuilt.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace Spring.UI
{
	class SocialRenderingStrings
	{
		//MAIN PAGE STUFF
		public const string MainPageHeading = "Social";
		
		//MAIN BUTTONS
		public const string SocialLoginButton = "Social login";
		public const string DisplayNameButton = "Display name";
		public const string FriendsListButton= "Friends list";
		public const string AddFriendsButton = "Add friends";
		public const string FriendCodeButton = "Friend code";
		public const string ClanButton = "Clan";
		public const string ViewButton = "View";
		public const string JoinButton = "Join";
		public const string RequestToJoinButton = "Request";
		public const string CreateClanButton = "Create";
		public const string InviteButton = "Invite";

		//CLAN BUTTONS
		public const string ClanPageHeading = "Clan";
		/// <summary>
		/// Labels for the clan page's three entry points: browsing, viewing the user's own clan,
		/// and looking one up by ID.
		/// </summary>
		public const string BrowseClanButton = "Browse clans";
		public const string ViewMyClanButton = "View my clan";
		public const string FindClanByID = "Find clan by ID";

		//CLOUD SAVE
		public const string CloudSaveButton = "Cloud save";

		//SUBPANEL TEXT
		//SOCIAL LOGIN STATUS
		public const string LoginToSocial = "Login to social";
		public const string GameServicesHeader = "Game services";
		public const string LinkGamesHeader = "Link games";
		
		//DISPLAY NAME
		public const string DisplayName = "Display name";
		public const string ChooseDisplayName = "Pick a new display name";
		
		//FRIENDS LIST
		public const string FriendsList = "Friends list";
		public const string FriendsListTableHeader = "Friends";
		/// <summary>
		/// These begin with a space and carry no name, so they read as a sentence only when
		/// appended after a friend's name.
		/// </summary>
		public const string RemoveSuccess = " removed successfully";
		public const string RemoveFailedDueToInClan = " removed failed because they are still in your clan";
		
		//ADD FRIENDS LIST
		public const string AddFriends = "Add friends";
		
		//FRIEND CODE
		public const string FriendCode = "Friend code";
		public const string AddFriendsFromCode = "Add friends from code";
		public const string YourFriendCode = "Your friend code";
		public const string EnterFriendCode = "Enter friend code";

		//CLAN PAGE
		public const string Clan = "Clan";
		public const string EnterClanCode = "Enter clan code";

		//CLOUD SAVE
		public const string CloudSave = "Cloud save";
		public const string SaveToCloud = "Save to cloud";
		public const string LoadFromCloud = "Load from cloud";
		public const string SaveToGoogleDrive = "Save to Google Drive";
		public const string SaveToiCloud = "Save to iCloud";

		public const string CloudSaveComparisonCloudSave = "Cloud save";
		public const string CloudSaveComparisonCurrentSave = "Current save";

		public const string CloudSaveSuccess = "Cloud save success";
		public const string CloudLoadSuccess = "Cloud load success";
		public const string CloudSaveFailed = "Cloud save failed.";
		public const string CloudLoadFailed = "Cloud load failed.";

		/// <summary>
		/// Uses two %s markers, not the {0} style that string.Format fills, so the caller must
		/// substitute both markers itself.
		/// </summary>
		public const string CloudSaveBlocked = "You need to sign in to %s or %s to use Cloud save";
		/// <summary>
		/// Short error reasons, each a full sentence ending in a full stop.
		/// </summary>
		public const string CloudSaveError_TimedOut = "Timed out.";
		public const string CloudSaveError_NotSignedIn = "Not signed in.";
		public const string CloudSaveError_Unknown = "Unknown error.";

		/// <summary>
		/// Unlike CloudSaveError_NotSignedIn above, this has no full stop, so the two differ
		/// wherever the exact text matters.
		/// </summary>
		public const string NotSignedIn = "Not signed in";
		
		//MESSAGE
		public const string OkButton = "Ok";
		public const string CancelButton = "Cancel";
		
		//SUBPANEL SERVER LINK BUTTONS
		public const string PromoteButton = "Promote";
		public const string DemoteButton = "Demote";
		public const string KickButton = "Kick";
		public const string QuitButton = "Quit";

		//SOCIAL
		public const string GoToLoginPageButton = "Go to login page";

		//SOCIAL TYPE
		public const string Platform_Windows = "Windows";
		/// <summary>
		/// Platform display names: iOS shows Game Center and Android shows Google Play Games.
		/// </summary>
		public const string Platform_iOS = "Game Center";
		public const string Platform_Android = "Google Play Games";

		//GENERIC MESSAGES
		public const string DefaultMessage = "You need to sign in to Facebook ";
		/// <summary>
		/// DefaultMessage ends with a space and names Facebook. These suffixes each begin with a
		/// space so they can follow another word or phrase.
		/// </summary>
		public const string AddFriendsMessage = " to add friends";
		public const string SetDisplayNameMessage = " to set display name";
		public const string UseFriendCodeMessage = " to use friend code";
		public const string ViewFriendsMessage = " to view friends";

		//GENERIC MESSAGES
		public const string UseClanMessage = " to use clan";
		public const string UseCloudSaveMessage = " to use cloud save";
		
		//PLEASE WAIT
		public const string WaitingForServerMessage = "Waiting for server...";
		/// <summary>
		/// Short waiting labels with no ellipsis, unlike WaitingForServerMessage above.
		/// </summary>
		public const string PleaseWaitMessage = "Please wait";
		public const string WaitingMessage  = "Waiting";
		
		//SUCCESSFULLY ADDED
		public const string SuccessfullyAddedMessage = "successfully added";
		
		//GENERIC ERRORS
		public const string Error_Unknown = "Error: Unknown";
		/// <summary>
		/// All generic errors share the "Error: " prefix, so they read alike wherever they are
		/// shown.
		/// </summary>
		public const string Error_Timeout = "Error: Timeout";
		public const string Error_NoConnection = "Error: No internet connection";
		public const string Error_NotConnected = "Error: Not connected to server";
		public const string Error_UserNotFound = "Error: User not found";

		public const string SelectFriendsToInvite = "Select friends to invite";
	}
}
