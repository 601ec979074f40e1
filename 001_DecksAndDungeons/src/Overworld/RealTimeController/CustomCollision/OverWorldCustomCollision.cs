/*
 * Holds one shared, lazily built set of hand-placed colliders for the overworld and tests a moving
 * agent against it. The first call to CheckAgentAgainstCollision fills a static LevelEntities with
 * fixed colliders grouped by area. Every call, the first included, then passes the agent's
 * collider and start location on to LevelEntities.CheckAgentAgainstCollision. AddDadCollision and
 * AddDadBridgeAndLeftCollision append colliders to that same set and return the instance they
 * added, so they need the set to exist already. DrawOverWorldCustomCollision draws the set, or
 * draws nothing before it has been built.
 */
using Assets.Code.GalvoVio.Collision;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Overworld.RealTimeController.CustomCollision
{
    internal class OverWorldCustomCollision
    {
        /// <summary>
        /// Shared by every caller and null until the first collision check builds it; nothing here
        /// resets it, so colliders appended later stay in the set along with the fixed ones.
        /// </summary>
        static LevelEntities levelentities = null;

        /// <summary>
        /// Builds the set on first use, then hands off the actual test; how the agent's collider is
        /// resolved against the set is decided inside LevelEntities, not here.
        /// </summary>
        internal static void CheckAgentAgainstCollision(S_SimpleCollider collider, Vector2 StartLocation)
        {
            if (levelentities == null)
            {
                // Every collider below scales only its Y coordinate by
                // Galvovio.ScreenRatioUpwardsMultiplier.Y, while X stays in raw units; for
                // example, if that Y multiplier were 2, the collider placed at 145 would sit at
                // 290. The multiplier is read only once, when the set is built, so a later change
                // to it does not move these colliders.
                levelentities = new LevelEntities();

                //////////////////HedgeSillyThingy

                //////LINE ONE
                levelentities.AddItem(new S_SimpleCollider(new Vector2(0, 145 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 384));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(0, 910 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 320));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(0, 1555 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 260));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(500, 0 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 1000, 30));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(1100, 150 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 185));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1110, 688 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 290));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1110, 1380 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 340));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(500, 1700 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 1000, 30));

                ///////TOP OF THE HILL 

                levelentities.AddItem(new S_SimpleCollider(new Vector2(490, 640 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 24, 20));

                // This run of small colliders moves X down by roughly 25 to 40 and Y up by roughly
                // 10 to 15 per entry, tracing a diagonal line from (480, 645) to (170, 800) before
                // scaling; most of them use the constructor overload with a single size argument.
                levelentities.AddItem(new S_SimpleCollider(new Vector2(480, 645 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(455, 660 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(430, 675 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(390, 685 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(360, 700 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(330, 712 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(300, 725 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(270, 740 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(240, 750 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(220, 750 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(200, 780 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(170, 800 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(130, 843 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 64));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(40, 808 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 128, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(40, 795 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 16));



                ////bottomleft
                levelentities.AddItem(new S_SimpleCollider(new Vector2(660, 643 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 55, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(730, 638 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(765, 610 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 45, 15));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(815, 623 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(830, 584 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 20, 15));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(855, 600 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(940, 580 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 65, 15));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1030, 578 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 32));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1080, 573 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(1120, 550 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30, 15));


                ///Top right
                levelentities.AddItem(new S_SimpleCollider(new Vector2(640, 678 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, 10));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(680, 658 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(733, 660 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(766, 650 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(780, 640 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(850, 640 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 30));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(890, 620 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(920, 614 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(900, 610 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, 20));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(960, 605 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(990, 600 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 40));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1100, 596 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 75, 20));

                levelentities.AddItem(new S_SimpleCollider(new Vector2(1040, 608 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 15));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(1000, 600 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 35, 20));

                //left bridge
                levelentities.AddItem(new S_SimpleCollider(new Vector2(522, 648 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 8, 65));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(602, 648 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 8, 65));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(550, 660 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 48, 32));

                ///And now for dad
                levelentities.AddItem(new S_SimpleCollider(new Vector2(522, 938 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 8, 65));
                levelentities.AddItem(new S_SimpleCollider(new Vector2(602, 938 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 8, 65));


            }



            // Runs on every call, including the one that just built the set, so even the first
            // check sees all the fixed colliders.
            levelentities.CheckAgentAgainstCollision(collider, StartLocation);
        }


        /// <summary>
        /// Appends a collider for the dad to the shared set and returns it, so the caller holds
        /// that exact instance. The field is dereferenced with no null check, so
        /// CheckAgentAgainstCollision must have run at least once before this is called; otherwise
        /// the call throws a NullReferenceException.
        /// </summary>
        internal static S_SimpleCollider AddDadCollision()
        {

            //Dad himself
            S_SimpleCollider coll = new S_SimpleCollider(new Vector2(1050, 300 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 64, 185);
            levelentities.AddItem(coll);
            return coll;
        }

        /// <summary>
        /// Registers one more collider at (522, 938 scaled) with the same arguments as the first
        /// collider of the pair near the end of the initial set, and returns it. Like
        /// AddDadCollision, it needs the set to have been built first.
        /// </summary>
        internal static S_SimpleCollider AddDadBridgeAndLeftCollision()
        {
            //And now for dad
            S_SimpleCollider coll = new S_SimpleCollider(new Vector2(522, 938 * Galvovio.ScreenRatioUpwardsMultiplier.Y), 8, 65);
            levelentities.AddItem(coll);
            return coll;


        }

        internal static void DrawOverWorldCustomCollision()
        {
            // Drawing stays a no-op until the first collision check has built the set.
            if(levelentities != null)
            {
                levelentities.DrawCollision();
            }
        }

    }
}
