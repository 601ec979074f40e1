/*
 * Draws every node of a PathSet grid as a translucent square, red where the node is blocking and
 * green otherwise, reusing one shared GameObject for all squares.
 */
using GalvoVio;

namespace DecksAndDungeons.PathFinding
{
    class CollisionRenderer
    {
        static GameObject Block;

        internal static void RenderCollisionRenderer(PathSet pathset)
        {
            // The shared Block is built only on the first call and then reused, with only its
            // location and colour changed for each node.
            if (Block == null)
            {
                Block = new GameObject();
                Block.DrawRect = Game1.WhitePixelRect;
                Block.SetDrawOriginToCentre();
                Block.scale = 8;
                Block.fAlpha = 0.4f;
            }


            for (int x = 0; x < pathset.nodesasGrid.GetLength(0); x++)
            {
                for (int y = 0; y < pathset.nodesasGrid.GetLength(1); y++)
                {
                    // A node's grid position is scaled by 10, and Y is also scaled by the screen
                    // ratio multiplier; with a multiplier of 1, node (3, 2) lands at (30, 20)
                    // before the offset below.
                    Block.vLocation = new Microsoft.Xna.Framework.Vector2(pathset.nodesasGrid[x, y].XLoc * 10, pathset.nodesasGrid[x, y].YLoc * 10 * Galvovio.ScreenRatioUpwardsMultiplier.Y);
                    // Shifts the square by its scale of 8 on both axes, so node (3, 2) is drawn at
                    // (38, 28).
                    Block.vLocation += new Microsoft.Xna.Framework.Vector2(Block.scale, Block.scale);
                    if (pathset.nodesasGrid[x, y].IsBlocking)
                    {
                        Block.SetAllColours(1, 0, 0);
                        Block.WorldOffsetDraw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet);
                    }
                    else
                    {
                        Block.SetAllColours(0, 1, 0);
                        Block.WorldOffsetDraw(AssetContainer.pointspritebatch05, AssetContainer.SpriteSheet);
                    }
                }
            }
        }
    }
}
