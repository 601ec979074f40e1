using Microsoft.Xna.Framework;

using GalvoVio;

using DecksAndDungeons.GamePlay;

namespace DecksAndDungeons.Dungeditor.DrawShape.Stuff
{
    /// <summary>
    /// A dark panel under the map's whole area, so the editable space shows.
    /// </summary>
    class WorldSizeMask
    {
        GameObject mask;

        public WorldSizeMask()
        {
            mask = new GameObject();
            mask.DrawRect = Game1.WhitePixelRect;
            mask.SetAllColours(0.1f, 0.1f, 0.15f);
        }

        public void DrawWorldSizeMask()
        {
            // Tile locations mark tile centres, so the map's corner is half a tile up and left of
            // tile 0,0.
            Vector2 TopLeft = TileMath.GetTileToWorldSpace(new Vector2Int(0, 0)) - new Vector2(TileMath.HalfTileSize, TileMath.HalfTileSize * Galvovio.ScreenRatioUpwardsMultiplier.Y);
            Vector2 Size = TileMath.GetTileToWorldSpace(CurrentDungeonContainer.MapSize);
            mask.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, TopLeft, Size);
        }
    }
}
