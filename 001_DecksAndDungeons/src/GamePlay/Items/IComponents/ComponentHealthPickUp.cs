/*
 * Holds the amount of health a pickup gives, stored unchanged by the constructor.
 */
namespace DecksAndDungeons.GamePlay.Items.IComponents
{
    internal class ComponentHealthPickUp
    {
        public int ThisMuchHealth;
        public ComponentHealthPickUp(int _ThisMuchHealth)
        {
            ThisMuchHealth = _ThisMuchHealth;
        }
    }
}
