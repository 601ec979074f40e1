/*
 * Holds one flag recording whether a mould pick-up has been collected.
 */
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    class MouldPickUp
    {
        public bool HasBeenCollected = false;
        public MouldPickUp()
        {

        }
    }
}
