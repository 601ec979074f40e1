namespace DecksAndDungeons
{
    /// <summary>
    /// Reputation levels by name, each equal to the level PStats.GetReputationLevel gives.
    /// </summary>
    enum RepLevel
    {
        Level5 = 5
    }
}
