/*
 * Holds the editor's map grid and moves it to and from disk, and cuts out the part in use for a
 * room. Loader builds one through the Reader constructor, and Write saves it. Both walk the grid
 * row by row (y outer, x inner) and handle each cell's fields under the same keys and in the same
 * order, so a change to one must be made to the other. GetCopiedTiles relies on GetCroppedArray
 * for the bounds it copies.
 */
using System;
using System.IO;

using DecksAndDungeons.DungeonGen;
using DecksAndDungeons.DungeonTiles;
using GalvoVio;

namespace DecksAndDungeons.Dungeditor.DrawShape.SaveLoad.Saving
{
    /// <summary>
    /// A map as the editor saves it: one SavedMapTile per cell, indexed [x, y], written and read
    /// through GalvoVio's Writer and Reader.
    /// </summary>
    partial class SavedMapLevel
    {
        /// <summary>
        /// The first dimension is the width and the second the height, so GetLength(0) is the width
        /// and GetLength(1) the height throughout.
        /// </summary>
        public SavedMapTile[,] savedmaptiles;

        public SavedMapLevel(SavedMapTile[,] _savedmaptiles)
        {
            // Keeps the caller's array itself, so later edits to that array show up in this map.
            savedmaptiles = _savedmaptiles;
        }

        public SavedMapLevel(Reader reader)
        {
            int width = 0;
            int height = 0;
            reader.ReadInt("Width", ref width);
            reader.ReadInt("Height", ref height);
            // Width and Height come first in the file, ahead of any cell, because Write puts them
            // there.
            savedmaptiles = new SavedMapTile[width, height];

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    SavedMapTile tile = new SavedMapTile();
                    int type = 0;
                    reader.ReadBool("IsFloor", ref tile.IsFloor);
                    reader.ReadInt("TileType", ref type);
                    // The kind is stored as its enum number, so reordering TileType changes what
                    // saved maps load as.
                    tile.tiletype = (TileType)type;
                    reader.ReadInt("Rotation", ref tile.Rotation);
                    reader.ReadBool("HasSpecial", ref tile.HasSpecial);
                    // The three special fields are in the file only when HasSpecial is true;
                    // otherwise they keep their defaults of 0.
                    if (tile.HasSpecial)
                    {
                        reader.ReadInt("SpecialTile", ref tile.SpecialTile);
                        reader.ReadInt("ThisCycle", ref tile.EventThisCycleCycle);
                        reader.ReadInt("FullCycle", ref tile.EventFullCycle);
                    }
                    savedmaptiles[x, y] = tile;
                }
            }
        }

        /// <summary>
        /// FileName is relative to the game's folder, as "Content/Maps/" names are.
        /// </summary>
        internal void Write(string FileName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, FileName);
            // Makes the folder, such as Content/Maps, if it is not there yet, so the first save of
            // a new map can succeed.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Writer writer = new Writer(path, false);
            writer.WriteInt("Width", savedmaptiles.GetLength(0));
            writer.WriteInt("Height", savedmaptiles.GetLength(1));

            for (int y = 0; y < savedmaptiles.GetLength(1); y++)
            {
                for (int x = 0; x < savedmaptiles.GetLength(0); x++)
                {
                    SavedMapTile tile = savedmaptiles[x, y];
                    writer.WriteBool("IsFloor", tile.IsFloor);
                    writer.WriteInt("TileType", (int)tile.tiletype);
                    writer.WriteInt("Rotation", tile.Rotation);
                    writer.WriteBool("HasSpecial", tile.HasSpecial);
                    // Skipping these fields for ordinary tiles matches the constructor, which
                    // reads them only after reading HasSpecial as true.
                    if (tile.HasSpecial)
                    {
                        writer.WriteInt("SpecialTile", tile.SpecialTile);
                        writer.WriteInt("ThisCycle", tile.EventThisCycleCycle);
                        writer.WriteInt("FullCycle", tile.EventFullCycle);
                    }
                }
            }
            writer.Close();
        }

        /// <summary>
        /// Bounds of the cells in use (floor or any tile), max exclusive. With AddBorder the
        /// bounds grow by one cell each way, within the map, so floor never touches the edge
        /// that walls are added around.
        /// </summary>
        public void GetCroppedArray(ref int minx, ref int maxx, ref int miny, ref int maxy, bool AddBorder)
        {
            // Min starts at the map size and max at 0, so the first used cell sets both. In a
            // 10-wide map with used cells at x 2 to 4, minx is 2 and maxx is 5.
            minx = savedmaptiles.GetLength(0);
            miny = savedmaptiles.GetLength(1);
            maxx = 0;
            maxy = 0;
            for (int y = 0; y < savedmaptiles.GetLength(1); y++)
            {
                for (int x = 0; x < savedmaptiles.GetLength(0); x++)
                {
                    // A cell counts as used if it is floor or holds any tile, since Count marks an
                    // empty cell.
                    if (savedmaptiles[x, y].IsFloor || savedmaptiles[x, y].tiletype != TileType.Count)
                    {
                        minx = Math.Min(minx, x);
                        miny = Math.Min(miny, y);
                        maxx = Math.Max(maxx, x + 1);
                        maxy = Math.Max(maxy, y + 1);
                    }
                }
            }
            // In the example, AddBorder gives minx 1 and maxx 6. A used cell at x 0 keeps minx at
            // 0 instead of going to -1.
            if (AddBorder)
            {
                minx = Math.Max(0, minx - 1);
                miny = Math.Max(0, miny - 1);
                maxx = Math.Min(savedmaptiles.GetLength(0), maxx + 1);
                maxy = Math.Min(savedmaptiles.GetLength(1), maxy + 1);
            }
        }

        /// <summary>
        /// The cropped cells as room tiles, new objects, so changes to the room leave this map
        /// alone.
        /// </summary>
        public TileDescription[,] GetCopiedTiles(bool AddBorder)
        {
            int minx = 0, maxx = 0, miny = 0, maxy = 0;
            GetCroppedArray(ref minx, ref maxx, ref miny, ref maxy, AddBorder);

            // The size comes from the exclusive bounds, so 2 to 5 gives a width of 3.
            TileDescription[,] tiles = new TileDescription[maxx - minx, maxy - miny];
            for (int y = miny; y < maxy; y++)
            {
                for (int x = minx; x < maxx; x++)
                {
                    // Shifts each cell by the crop's corner, so the cropped area starts at 0,0.
                    tiles[x - minx, y - miny] = new TileDescription(savedmaptiles[x, y]);
                }
            }
            return tiles;
        }
    }
}
