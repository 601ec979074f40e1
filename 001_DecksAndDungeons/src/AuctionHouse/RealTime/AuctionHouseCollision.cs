/*
 * Holds the auction house room's colliders in one static LevelEntities, built on the first
 * collision check and reused from then on. Every collider's Y position is scaled by
 * Galvovio.ScreenRatioUpwardsMultiplier.Y, while X positions and sizes are not.
 * DrawAuctionHouseCollision draws them only after that first check has built them.
 */
using Assets.Code.GalvoVio.Collision;
using GalvoVio;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.AuctionHouse.RealTime
{
    class AuctionHouseCollision
    {              
        /// <summary>
        /// Shared by all callers and built only once.
        /// </summary>
        static LevelEntities levelentities = null;

        internal static void CheckAgentAgainstCollision(S_SimpleCollider collider, Vector2 StartLocation)
        {
            // The multiplier is read only while building, so the value it has at the first call
            // stays fixed for every later check.
            if (levelentities == null)
            {
                levelentities = new LevelEntities();

                //shrubs left        
                levelentities.AddItem(new S_SimpleCollider(new Vector2(-(16),  100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200));

                //shrubs right
                levelentities.AddItem(new S_SimpleCollider(new Vector2(256 - (16),  100 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 200));
                //shrubs top                          
                levelentities.AddItem(new S_SimpleCollider(new Vector2(120, 0), 200, 32));
                //shrubs bottom                     
                levelentities.AddItem(new S_SimpleCollider(new Vector2(120, (256 - 32) * Galvovio.ScreenRatioUpwardsMultiplier.Y), 200, 32));

                //side wall
                levelentities.AddItem(new S_SimpleCollider(new Vector2(48, 90 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 45));

                //counter
                levelentities.AddItem(new S_SimpleCollider(new Vector2(150, 93 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 150, 12));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(175 + 2.5f, 115 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 9.5f, 12));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(195, 180 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 14, 12));
            }

            // Checks the given collider against the room's colliders, starting from StartLocation.
            levelentities.CheckAgentAgainstCollision(collider, StartLocation);
        }

        internal static void DrawAuctionHouseCollision()
        {
            // Draws nothing until a collision check has created the set.
            if (levelentities != null)
            {

                levelentities.DrawCollision();

            }
        }

    }
}
