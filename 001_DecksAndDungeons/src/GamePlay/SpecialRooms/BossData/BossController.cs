/*
 * Declares an internal boss controller type built with a parameterless constructor.
 */
namespace DecksAndDungeons.GamePlay.SpecialRooms.BossData
{
    internal class BossController
    {
        public BossController()
        {

        }
    }
}
