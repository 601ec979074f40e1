/*
 * Maps a tile type to its dungeon components: a monster pen tile gets one monster pen component
 * for its location and player, and every other type gets an empty list.
 */
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using System.Collections.Generic;

namespace DecksAndDungeons.GamePlay.Dungeon.Conponents
{
    class DComponentData
    {
        internal static List<DungeonComponentBase> GetComponents(Vector2Int _TileLocation, TileType thistile, Player player)
        {
            List<DungeonComponentBase> list = new List<DungeonComponentBase>();
            if (thistile == TileType.MonsterPen)
            {
                list.Add(new MonsterPenMonsterComponent(_TileLocation, player));
            }
            return list;
        }
    }
}
