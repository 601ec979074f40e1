/*
 * Lists the queries that can be told apart: code redemption, friends, display names, clan kicks
 * and roles, invites, and party creation, joining, renaming, leaving and lookup.
 */
namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Which query a posted result answers.
    /// </summary>
    public enum CurrentServerRequestType
    {
        NONE,
        RedeemCode,
        AddUserToFriends,
        ChangeDisplayName,
        ClanKickMember,
        UpdateUserRole,
        SendPartyInvite,
        SERVER_REQUEST_CREATE_PARTY,
        SERVER_REQUEST_APPLY_TO_PARTY,
        SERVER_REQUEST_CHANGE_PARTY_NAME,
        SERVER_REQUEST_EXIT_PARTY,
        SERVER_REQUEST_GET_PARTY,
        SERVER_REQUEST_GET_PARTY_BY_ID
    }
}
