/*
 * Declares an empty class whose constructor sets nothing.
 */
namespace DecksAndDungeons.GamePlay.PauseScreen
{
    class PauseScreenButtons
    {
        public PauseScreenButtons()
		{
        }
    }
}
