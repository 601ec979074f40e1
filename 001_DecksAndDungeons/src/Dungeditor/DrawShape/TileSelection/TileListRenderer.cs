/*
 * Lays out preview renderers for the tiles of every style set in a grid keyed by tile coordinates,
 * so the editor can pick a tile by the clicked cell. The constructor walks the style sets in
 * order, placing each entry at the shared location cursor and advancing it with DoAddLoc.
 * GetSelectedTile then searches the placed renderers by cell.
 */
using DecksAndDungeons.DungeonGen.Styles.ByTower;
using DecksAndDungeons.GamePlay.Dungeon;
using GalvoVio;
using System.Collections.Generic;
using DecksAndDungeons.Dungeditor.DrawShape.Buttons;

namespace DecksAndDungeons.Dungeditor.DrawShape.TileSelection
{
    class TileListRenderer
    {
        Vector2Int location;
        List<DungeonTileRenderer> dungeontilerenderes;

        public TileListRenderer(List<StyleSet> stylesets ,TextButtonOptions showingthis)
        {
            dungeontilerenderes = new List<DungeonTileRenderer>();
            location = new Vector2Int(0, 0);

            for(int i = 0; i < stylesets.Count; i++)
            {
                // Floors adds two entries per style set and Walls four (wall, alt wall, inner and
                // outer corner). Any other option, such as Decorations, adds nothing and leaves
                // the list empty.
                if (showingthis == TextButtonOptions.Floors)
                {
                    dungeontilerenderes.Add(new DungeonTileRenderer(location,stylesets[i].floorstyle.FloorMain,-1,0));
                    DoAddLoc();
                    dungeontilerenderes.Add(new DungeonTileRenderer(location, stylesets[i].floorstyle.FloorMain, -1, 0));
                    DoAddLoc();
                }
                else if(showingthis == TextButtonOptions.Walls)
                {

                    dungeontilerenderes.Add(new DungeonTileRenderer(location, stylesets[i].wallstyle.Wall, -1, 0));
                    DoAddLoc();
                    dungeontilerenderes.Add(new DungeonTileRenderer(location, stylesets[i].wallstyle.WallAlt, -1, 0));
                    DoAddLoc();
                    dungeontilerenderes.Add(new DungeonTileRenderer(location, stylesets[i].wallstyle.InnerCorner, -1, 0));
                    DoAddLoc();
                    dungeontilerenderes.Add(new DungeonTileRenderer(location, stylesets[i].wallstyle.OuterCorner, -1, 0));
                    DoAddLoc();
                }
            }
        }
        void DoAddLoc()
        {
            // Cells step by 2 and wrap after X 20. Columns 0, 2 … 20 give 11 entries per row, then
            // X 22 sends the cursor back to X 0 on the next row, at Y + 2.
            location.X += 2;
            if(location.X > 20)
            {
                location.Y += 2; 
                location.X = 0;
            }
        }
        public void UpdateTileListRenderer(float DeltaTime)
        {
            for(int i = 0; i < dungeontilerenderes.Count; i++)
            {
                dungeontilerenderes[i].UpdateDungeonTileRenderer(DeltaTime);
            }
        }

        public DungeonTiles.TileType GetSelectedTile(Vector2Int Location)
        {
            for(int i = 0; i < dungeontilerenderes.Count; i++)
            {
                // This is a linear search in which the first renderer whose tileloc matches wins.
                if(dungeontilerenderes[i].tileloc.CompareMatches(Location))
                {
                    return dungeontilerenderes[i].thistile;
                }
            }

            // Count means no tile sits at that cell.
            return DungeonTiles.TileType.Count;
        }
        public void DrawTileListRenderer()
        {
            for (int i = 0; i < dungeontilerenderes.Count; i++)
            {
                dungeontilerenderes[i].DrawDungeonTileRenderer();
            }
        }
    }
}
