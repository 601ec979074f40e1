namespace DecksAndDungeons.PlayerDir.Mnstr
{
    /// <summary>
    /// A PetMonsters.PetStatus value beside the counts (-1 never seen, 0 seen, above 0 caught):
    /// below them, so the monster counts as neither seen nor caught until its fusion adventure.
    /// </summary>
    enum PetStatus
    {
        RequiresFusionAdventure = -2
    }
}
