/*
 * Base for per-tile dungeon components. It keeps its own copy of the tile location and the
 * component type, and by default it draws nothing and never asks to be removed.
 */
using DecksAndDungeons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;

namespace DecksAndDungeons.GamePlay.Dungeon.Conponents
{
    class DungeonComponentBase
    {
        public ComponentType componenttype;
        public Vector2Int TileLocation;
        public DungeonComponentBase(ComponentType _thiscomponent, Vector2Int _TileLocation)
        {
            TileLocation = new Vector2Int(_TileLocation);
            componenttype = _thiscomponent;
        }
        /// <summary>
        /// Returning true makes the owning DungeonTileRenderer remove this component; the base
        /// returns false, so it stays.
        /// </summary>
        public virtual bool UpdateDungeonComponent(float DeltaTime)
        {
            return false;
        }
        public virtual void DrawDungeonComponent(Vector2 LocationInWorldSpace, SpriteBatch DraWithThisBatch)
        { }
    }
}
