/*
 * Holds no state; construction, update and draw all do nothing.
 */
namespace DecksAndDungeons.TowerIntro.ToweEruption.LongView
{
    class LongViewManager
    {
        public LongViewManager()
        {

        }

        public void UpdateLongViewManager()
        {

        }

        public void DrawLongViewManager()
        {

        }

    }
}
