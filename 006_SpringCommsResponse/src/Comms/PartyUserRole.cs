namespace Spring.Comms
{
    /// <summary>
    /// A member's rank in a party. The values rise with rank (callers compare them and promote by
    /// adding one), OWNER is 3, the top; PENDING, not yet accepted, sits below them all.
    /// </summary>
    public enum PartyUserRole
    {
        PENDING = -1,
        JUNIOR_MEMBER,
        MEMBER,
        PARTY_DEPUTY_LEADER,
        OWNER
    }
}
