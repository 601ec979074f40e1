using Spring.Comms;
using System;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// One finished query: what was asked and how it ended, plus the party found for a party
    /// lookup. The UI reads and removes it.
    /// </summary>
    public class ServerResultsEntry
    {
        public CurrentServerRequestType serverrequesttype;
        public ServerCommunicationErrorType error;
        public PartyType partyType;
        public String ClanID = "";
        public String ClanName = "";
        public int MemberCount = 0;

        public ServerResultsEntry(CurrentServerRequestType _serverrequesttype, ServerCommunicationErrorType _error)
        {
            serverrequesttype = _serverrequesttype;
            error = _error;
        }
    }
}
