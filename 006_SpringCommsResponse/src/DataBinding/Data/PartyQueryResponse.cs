using System.Collections.Generic;

namespace Spring.DataBinding.Data
{
    /// <summary>
    /// The answer to a party query: how it ended (Result: the client's ServerCommunicationErrorType
    /// as an int) and the party as it now stands, its people by PIX id with their display names and
    /// roles (PartyUserRole as an int); a friend code's answer lists only the account found.
    /// </summary>
    [SerializableClass]
    public class PartyQueryResponse : BaseSerializableData
    {
        public int Result;
        public string PartyID;
        public string PartyName;
        public List<string> MemberPIXIDs;
        public List<string> MemberNames;
        public List<int> MemberRoles;
    }
}
