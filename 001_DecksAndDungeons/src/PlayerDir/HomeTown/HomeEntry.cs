/*
 * Holds one placed home-town tile (grid location, tile type, variant and rotation) and writes it
 * to or reads it from the save stream. The reading constructor must take the fields in the same
 * order SaveHomeEntry writes them.
 */
using GalvoVio;
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GData;

namespace DecksAndDungeons.PlayerDir.HomeTown
{
    class HomeEntry
    {
        public Vector2Int Location;
        public TileType tiletype;
        public int Variant;
        public int Rotation;
       
        public HomeEntry(Vector2Int _Location, TileType _tiletype, int _Variant=-1, int _Rotation = 0)
        {
            Location = _Location;
            tiletype = _tiletype;
            Variant = _Variant;
            Rotation = _Rotation;
        }
        public HomeEntry(Reader reader, int VersionForLoad)
        {
            Location = new Vector2Int(reader);
            int TempInt = 0;
            reader.ReadInt("h", ref TempInt);
            tiletype = (TileType)TempInt;
            // Saves from version 66 or earlier lack the last two ints. Those entries get -1 and 0,
            // the same defaults the other constructor uses.
            if (VersionForLoad > 66)
            {
                reader.ReadInt("h", ref Variant);
                reader.ReadInt("h", ref Rotation);
            }
            else
            {
                Variant = -1;
                Rotation = 0;
            }
        }
        public void SaveHomeEntry(Writer writer)
        {
            Location.SaveVector2Int(writer);
            writer.WriteInt("h", (int)tiletype);
            writer.WriteInt("h", Variant);
            writer.WriteInt("h", Rotation);
        }
    }
}
