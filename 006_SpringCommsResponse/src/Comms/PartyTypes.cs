namespace Spring.Comms
{
    public static class PartyTypes
    {
        /// <summary>
        /// How many people a party of this type holds: a clan 30, any other party 100.
        /// </summary>
        public static int GetDefaultPartyLimit(PartyType inPartyType)
        {
            return inPartyType == PartyType.Clan ? 30 : 100;
        }
    }
}
