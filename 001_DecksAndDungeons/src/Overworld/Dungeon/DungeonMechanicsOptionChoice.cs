namespace DecksAndDungeons.Overworld.Dungeon
{
    /// <summary>
    /// The dungeon options a tower can unlock; Das is the difficulty switch the top bar shows.
    /// </summary>
    enum DungeonMechanicsOptionChoice
    {
        Das
    }
}
