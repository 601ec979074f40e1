using Assets.Code.GalvoVio.Collision;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.BarretsHouse.RealTime
{
    /// <summary>
    /// Colliders for Barret's house: the four outer walls of the 256 unit room, built on the first
    /// check and kept for the session, as the other rooms' colliders are.
    /// </summary>
    class BarretCollision
    {
        static LevelEntities levelentities = null;

        internal static void CheckAgentAgainstCollision(S_SimpleCollider collider, Vector2 StartLocation)
        {
            if (levelentities == null)
            {
                levelentities = new LevelEntities();
                levelentities.AddItem(new S_SimpleCollider(new Vector2(-16, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(256 - 16, 100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(120, 0), 200, 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(120, (256 - 32) * Galvovio.ScreenRatioUpwardsMultiplier.Y), 200, 32));
            }
            levelentities.CheckAgentAgainstCollision(collider, StartLocation);
        }
    }
}
