namespace Spring.DataBinding.Data
{
    /// <summary>
    /// One of the social panel's party or friend-code queries (RequestType: the client's
    /// CurrentServerRequestType as an int), from the asker's PIX account, with the query's own
    /// arguments; those a query has no use for stay empty.
    /// </summary>
    [SerializableClass]
    public class PartyQueryRequest : BaseSerializableData
    {
        public int RequestType;
        public string PIXID;
        public string DisplayName;
        public int PartyType;
        public string PartyID;
        public string Name;
        public string MemberPIXID;
        public int Role;
        public int PartyLimit;
    }
}
