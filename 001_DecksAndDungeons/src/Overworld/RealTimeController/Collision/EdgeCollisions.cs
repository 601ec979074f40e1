/*
 * Maps an overworld position to an InteractionPoint: a building exit, a tower exit, a house door,
 * or Count when nothing matches. Each method first scales Y by
 * Galvovio.ScreenRationReductionMultiplier.Y, so every fixed threshold applies to the scaled
 * value. Vector2 is a struct, so this changes only the local copy. The house and tower methods
 * also record in static CameFromHere which entry or tower the player is leaving through. The town
 * method leaves it alone.
 */
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.Overworld.PopUp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace DecksAndDungeons.Overworld.RealTimeController.Collision
{
    public class EdgeCollisions
    {
        /// <summary>
        /// Stays EntryToHouse until a house or tower exit sets it.
        /// </summary>
        internal static InteractionPoint CameFromHere = InteractionPoint.EntryToHouse;

        internal static void SetUpEdgeCollision()
        {
        }
        /// <summary>
        /// The exit zone is 85 &lt; X &lt; 120 with scaled Y at least 175.8. The current game state
        /// decides which entry is recorded.
        /// </summary>
        internal static InteractionPoint GetInterActionPointHouse(Vector2 Location)
        {
            Location.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
            if (Location.X > 85 && Location.X < 120 && Location.Y >= 175.8f)
            {
                if (Game1.gamestate == GAMESTATE.AuctionHouse) CameFromHere = InteractionPoint.EntryToAuctionHouse;
                else if (Game1.gamestate == GAMESTATE.BarretsHouse) CameFromHere = InteractionPoint.EntryToBarretsHouse;
                else CameFromHere = InteractionPoint.EntryToHouse;
                return InteractionPoint.ExitBuilding;
            }
            return InteractionPoint.Count;


        }
        /// <summary>
        /// Only scaled Y of at least 447.5 counts. Dungeons other than the four listed return Count
        /// even there and leave CameFromHere unchanged.
        /// </summary>
        internal static InteractionPoint GetTowerIntroPoint(Vector2 Location)
        {
            Location.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
            if (Location.Y >= 447.5f)
            {
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._01_TheImpossibleTower)
                {
                    CameFromHere = InteractionPoint.ExitTower1BackToTown;
                    return InteractionPoint.ExitBuilding;
                }
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._02_TheUnderGarden)
                {
                    CameFromHere = InteractionPoint.ExitToTower2;
                    return InteractionPoint.ExitBuilding;
                }
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._03_TheFrozenCollapse)
                {
                    CameFromHere = InteractionPoint.ExitToTower3;
                    return InteractionPoint.ExitBuilding;
                }
                if (GameFlags.SelectedDungeon == DungeonTiles.DungeonName._04_AridTower)
                {
                    CameFromHere = InteractionPoint.ExitToTower4;
                    return InteractionPoint.ExitBuilding;
                }
            }
          
            return InteractionPoint.Count;
        }
        /// <summary>
        /// X at or beyond the map's pixel width (WidthAndHeight.X × TileSize) is the right edge,
        /// and X at or below 0 is the left. Edge bands are inclusive tile rows; for example, scaled
        /// Y from 11 × TileSize to 13 × TileSize on the right leads to tower 1.
        /// </summary>
        internal static InteractionPoint GetInterActionPoint(Vector2 Location)
        {
            Location.Y *= Galvovio.ScreenRationReductionMultiplier.Y;
            if (Location.X >= (TileMath.WidthAndHeight.X * TileMath.TileSize))
            {
                //RIGHT SIDE
                if (Location.Y >= 11 * TileMath.TileSize && Location.Y <= 13 * TileMath.TileSize)
                {
                    return InteractionPoint.ExitToTower1;
                }
                else if (Location.Y >= 30 * TileMath.TileSize && Location.Y <= 35 * TileMath.TileSize)
                {
                    return InteractionPoint.ExitToTower4;
                }
            }
            else if (Location.X <= 0)
            {
                //left side
                if (Location.Y >= 16 * TileMath.TileSize && Location.Y <= 20 * TileMath.TileSize)
                {
                    return InteractionPoint.ExitToTower2;
                }
                else if (Location.Y >= 38 * TileMath.TileSize && Location.Y <= 41 * TileMath.TileSize)
                {
                    return InteractionPoint.ExitToTower3;
                }
            }
            else
            {
                //you got this far, only need middle checks
                if (Location.X > (540) && Location.X < (580) && Location.Y <= 375.2f && Location.Y > (368))
                {
                    return InteractionPoint.EntryToHouse;
                }
                else if (Location.X > (155) && Location.X < (195) && Location.Y <= 247.2f && Location.Y > (240))
                {
                    return InteractionPoint.EntryToBarretsHouse;
                }
                else if (Location.X > (290) && Location.X < (320) && Location.Y <= 247.2f && Location.Y > (240))
                {
                    return InteractionPoint.EntryToAuctionHouse;
                }
            }


            return InteractionPoint.Count;
        }

      

      
    }
}
