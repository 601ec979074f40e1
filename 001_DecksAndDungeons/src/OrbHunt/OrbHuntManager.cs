/*
 * Provides constructor, update and draw entry points whose bodies are all empty.
 */
namespace DecksAndDungeons.OrbHunt
{
    class OrbHuntManager
    {
        public OrbHuntManager ()
        {

        }

        public void UpdateOrbHuntManager ()
        {
        }
        public void DrawOrbHuntManager()
        {
        }

    }
}
