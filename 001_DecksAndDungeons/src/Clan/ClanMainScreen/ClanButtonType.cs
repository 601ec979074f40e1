/*
 * Lists the roles a clan-screen button can take, such as viewing, joining, managing events or
 * going back.
 */
using DecksAndDungeons.Clan.Events.PlayerDir;

namespace DecksAndDungeons.Clan.ClanMainScreen
{
    enum ClanButtonType
    {
        View,
        Join,
        NoAvailableEvent,
        NotInaClan,
        ClanSetting,
        ClanMember,

        CreateNewEvent,
        JoinEvent,
        ClanEvents,
        EventReviewer,
        SeeClanEvents,
        Back,

    }
}
