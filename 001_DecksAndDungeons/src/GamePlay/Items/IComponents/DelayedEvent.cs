/*
 * Declares an empty type with only a parameterless constructor.
 */
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class DelayedEvent
    {
        public DelayedEvent()
        {

        }
    }
}
