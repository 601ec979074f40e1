/*
 * Keeps the tile rows marked in one grid column and draws a translucent square over each of them.
 */
using DecksAndDungeons.GamePlay;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.Overworld.RealTimeController.Path_Collision
{
    class HashColumn
    {
        /// <summary>
        /// Row indices within the column; because this is a HashSet, a row added twice is stored
        /// and drawn only once.
        /// </summary>
        public HashSet<int> YLOCATIONS;

        public HashColumn()
        {
            YLOCATIONS = new HashSet<int>();
        }

        /// <summary>
        /// One drawing object shared by every HashColumn, created on the first DrawColumn call and
        /// reused after that.
        /// </summary>
        static GameObject Gobbo;

        public void DrawColumn(int Column)
        {
            if (Gobbo == null)
            {
                Gobbo = new GameObject();

                Gobbo.DrawRect = Game1.WhitePixelRect;

                Gobbo.SetDrawOriginToCentre();
                Gobbo.scale = TileMath.TileSize - 1f;

                Gobbo.fAlpha = 0.4f;
            }


            // Assigned again on every call, so the square tracks the current TileMath.TileSize,
            // one unit smaller than a tile.
            Gobbo.scale = TileMath.TileSize - 1f;

            Gobbo.SetAllColours(1, 1, 0.0f);
            foreach (int i in YLOCATIONS)
            {
                // The Column argument supplies the tile X and each stored row the tile Y; the
                // single shared object is moved and drawn once per row.
                Gobbo.vLocation = TileMath.GetTileToWorldSpace(new Vector2Int(Column, i));
                Gobbo.WorldOffsetDraw(AssetContainer.pointspritebatch03, AssetContainer.SpriteSheet);
            }

        }
    }
}
