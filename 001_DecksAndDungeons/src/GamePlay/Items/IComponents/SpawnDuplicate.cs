/*
 * Declares an empty SpawnDuplicate class with only a parameterless constructor.
 */
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    class SpawnDuplicate
    {
        public SpawnDuplicate() { }
    }
}
