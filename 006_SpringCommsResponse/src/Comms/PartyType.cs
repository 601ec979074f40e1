namespace Spring.Comms
{
    /// <summary>
    /// Which of a player's groups a party list is.
    /// </summary>
    public enum PartyType
    {
        NULL,
        Friends,
        Clan,
        Arena,
        FriendBattle
    }
}
