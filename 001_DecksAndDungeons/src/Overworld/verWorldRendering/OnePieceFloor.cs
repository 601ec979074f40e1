/*
 * Draws the premium overworld floor as a single sprite of 36 × 57 tiles of 32 pixels (1152 × 1824)
 * from the Overworld texture, anchored at tile (0, −1) with its origin half a tile in. A bridge
 * overlay from DungeonBG2 is added when tutorial flag 24 is incomplete at construction.
 */
using Microsoft.Xna.Framework;

using GalvoVio;

using DecksAndDungeons.GamePlay;
using DecksAndDungeons.PlayerDir;

namespace DecksAndDungeons.Overworld.verWorldRendering
{
    class OnePieceFloor : GameObject
    {
        GameObject Bridge;

        public OnePieceFloor()
        {
            DrawRect = new Rectangle(0, 0, 32 * 36, 32 * 57);

            vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(0,-1));

            DrawOrigin.Y = 32 / 2;

            DrawOrigin.X = 32 / 2;

            // The bridge is only created if that tutorial is unfinished when the floor is built;
            // completing it later does not remove the bridge from this object.
            if (DecksAndDungeons.PlayerDir.PStats.TutorialsComplete[24] == false)
            {
                Bridge = new GameObject();
                Bridge.DrawRect = new Rectangle(464, 101, 96, 144);

            }

        }

        public void DrawOnePieceFloor()
        {

            // Position and origin are recomputed from TileMath on every draw instead of being kept
            // from construction.
            vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(0, -1));

            DrawOrigin.Y = 32 / 2;

            DrawOrigin.X = 32 / 2;

            WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.Overworld);


            if (Bridge != null)
            {
                Bridge.vLocation = this.vLocation;
                Bridge.DrawOrigin.X = -513f;
                Bridge.DrawOrigin.Y = -609f;
                Bridge.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.DungeonBG2);
            }
        }
    }
}
