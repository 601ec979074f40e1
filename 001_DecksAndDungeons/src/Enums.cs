/*
 * Enumerations for dungeon editor steps, element types and footprint sizes. Each Count member's
 * value equals the number of members before it.
 */
namespace DecksAndDungeons
{
    enum DungeonEditorState
    {
        PickSize,
        DrawRoom,
        Load,
        Save,

    }
    enum ElementType
    {
        Neutral,
        Forest,
        Water,
        Fire,
        Count
    }

    public enum FootPrintSize_AndPathFinding
    {
        Normal,
        X3_Y1,
        X3_Y2,
        Count
    }
}
