/*
 * Turns party roles, party types and clan page states into the text the UI shows, each through a
 * switch with its own fallback when no case matches: the role's enum name, the word "party", or an
 * empty string.
 */
using Spring.Comms;
using Spring.UI.Panel.SubPanel.Clan;

namespace Spring.UI.Utils
{
	/// <summary>
	/// Names of party roles, party types and clan pages as the UI shows them.
	/// </summary>
	class EnumToStrings
	{
		internal static string PartyRoleToString( PartyUserRole role )
		{
			switch( role )
			{
				case PartyUserRole.PENDING:
					return "Pending";
				case PartyUserRole.JUNIOR_MEMBER:
					return "Junior member";
				case PartyUserRole.MEMBER:
					return "Member";
				case PartyUserRole.PARTY_DEPUTY_LEADER:
					return "Deputy leader";
				case PartyUserRole.OWNER:
					return "Leader";
			}
			// A role with no case shows its enum name as written, such as PENDING's siblings not
			// listed here.
			return role.ToString();
		}

		internal static string PartyTypeToString( PartyType partyType )
		{
			switch( partyType )
			{
				case PartyType.Friends:
					return "friends list";
				case PartyType.Clan:
					// Clan parties are worded as a guild on screen.
					return "guild";
				case PartyType.Arena:
					return "arena";
				case PartyType.FriendBattle:
					return "friend battle";
			}
			return "party";
		}

		internal static string GetClanSubPageToString( ClanPageState state )
		{
			switch( state )
			{
				case ClanPageState.VIEW_CLAN:
					return SocialRenderingStrings.ViewMyClanButton;
				case ClanPageState.VIEW_REQUESTS:
					return "View requests";
				case ClanPageState.CREATE_CLAN:
					return SocialRenderingStrings.CreateClanButton;
				case ClanPageState.FIND_CLAN:
					return SocialRenderingStrings.FindClanByID;
			}
			// A clan page state with no case gives an empty string.
			return "";
		}
	}
}
