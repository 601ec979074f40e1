/*
 * Maps each StringID to a display string through a per-language table chosen by the static
 * CurrentLanguage, falling back to the English table. Some entries are literal text. Others are
 * read from SocialRenderingStrings, alone or joined with literal text, and those values are taken
 * once when the class's static fields initialise.
 */
using System.Collections.Generic;
using GalvoVio.Localization;

namespace Spring.UI.Localization
{
	/// <summary>
	/// Texts by StringID in the language set. Only English texts ship, so every other language
	/// shows English. Texts with {0} and {1} are filled in by the caller with string.Format, and '~' breaks
	/// the line.
	/// </summary>
	internal class TextDB
	{
		/// <summary>
		/// Shared by every caller; changing it affects all later GetText calls.
		/// </summary>
		static Language CurrentLanguage = Language.English;

		/// <summary>
		/// Entries keep {0} and {1} literally; for example, PartyListMax formatted with 20 and
		/// "clan" reads "You can only have 20 people in your clan".
		/// </summary>
		static Dictionary<StringID, string> English = new Dictionary<StringID, string>()
		{
			{ StringID.About, "About" },
			{ StringID.Add, "Add" },
			{ StringID.AddFacebookFriends, "You need to sign in to Facebook to add friends" },
			{ StringID.Cancel, SocialRenderingStrings.CancelButton },
			{ StringID.Change, "Change" },
			{ StringID.ChangeNameCheck, "Change your display name to~{0}?" },
			{ StringID.ChangeNameFailed, "Failed to change display name" },
			{ StringID.ChangeNameSuccess, "Display name changed to~{0}" },
			{ StringID.ClanActionPrompt, "What would you like to do with {0}?" },
			{ StringID.ClanButton, SocialRenderingStrings.ClanButton },
			{ StringID.CreateClanFail, "Failed to create clan" },
			{ StringID.CreateClanPrompt, "Are you sure you want to create the clan~{0}?" },
			{ StringID.CreateClanSuccess, "Clan successfully created!" },
			{ StringID.EnterClanCode, SocialRenderingStrings.EnterClanCode },
			{ StringID.ErrorInternet, SocialRenderingStrings.Error_NoConnection },
			{ StringID.ErrorNoServer, SocialRenderingStrings.Error_NotConnected },
			{ StringID.ErrorTimeOut, SocialRenderingStrings.Error_Timeout },
			{ StringID.ErrorUnknown, SocialRenderingStrings.Error_Unknown },
			{ StringID.ExitClanFail, "Failed to leave the clan" },
			{ StringID.ExitClanSuccess, "You have left the clan" },
			{ StringID.FacebookLogout, "Do you want to log out of Facebook?" },
			{ StringID.FindClanFailed, "No clan found with this code" },
			{ StringID.FriendAdded, "{0} " + SocialRenderingStrings.SuccessfullyAddedMessage },
			{ StringID.GetAllFriends, SocialRenderingStrings.AddFriends },
			{ StringID.Invite, SocialRenderingStrings.InviteButton },
			{ StringID.InviteClanFriends, SocialRenderingStrings.SelectFriendsToInvite },
			{ StringID.JoinClanFailed, "Failed to send join request" },
			{ StringID.Kick, SocialRenderingStrings.KickButton },
			{ StringID.LeaveClanCheck, "Are you sure you want to leave your clan?" },
			{ StringID.Logout, "Logout" },
			{ StringID.MemberCount, "Members" },
			{ StringID.NoServerConnectionRetry, "No server connection, please try again later" },
			{ StringID.NoUserWithThisFriendCode, SocialRenderingStrings.Error_UserNotFound },
			{ StringID.OK, SocialRenderingStrings.OkButton },
			{ StringID.PartyListMax, "You can only have {0} people in your {1}" },
			{ StringID.PleaseWait, SocialRenderingStrings.PleaseWaitMessage },
			{ StringID.Promote, SocialRenderingStrings.PromoteButton },
			{ StringID.RedeemCode, "Redeem code" },
			{ StringID.EnterRedeemCode, "Enter your code" },
			{ StringID.Refresh, "Refresh" },
			{ StringID.RemoveFailedDueToInClan, "{0}" + SocialRenderingStrings.RemoveFailedDueToInClan },
			{ StringID.RemoveVictory, SocialRenderingStrings.RemoveSuccess.Trim() },
			{ StringID.RequestToJoinButton, SocialRenderingStrings.RequestToJoinButton },
			{ StringID.SelectFriends, "Select friends" },
			{ StringID.ViewMyClanButton, SocialRenderingStrings.ViewMyClanButton },
			{ StringID.Waiting, SocialRenderingStrings.WaitingMessage }
		};

		/// <summary>
		/// Static initialisers run in textual order, so English must stay declared above this
		/// field; placed below it, this table would hold null for English.
		/// </summary>
		static Dictionary<Language, Dictionary<StringID, string>> Texts = new Dictionary<Language, Dictionary<StringID, string>>()
		{
			{ Language.English, English }
		};

		/// <summary>
		/// Does not check that the language has a table; GetText copes with that on each call.
		/// </summary>
		internal static void SetLanguage(Language language)
		{
			CurrentLanguage = language;
		}

		internal static string GetText(StringID id)
		{
			Dictionary<StringID, string> table;
			string text;
			// Looks up the language table first, then the id within it; if either lookup fails,
			// control drops through to the English fallback.
			if (Texts.TryGetValue(CurrentLanguage, out table) && table.TryGetValue(id, out text))
			{
				return text;
			}
			// The dictionary indexer throws KeyNotFoundException for an id with no English entry,
			// so every StringID passed in needs one in the English table.
			return English[id];
		}
	}
}
