/*
 * Holds the energy amount passed to the constructor, stored unchanged.
 */
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class EnergyPickUp
    {
        public int Energy;
        public EnergyPickUp(int _NRG)
        {
            Energy = _NRG;
        }
    }
}
