/*
 * Lists four shape kinds; Count, at 4, equals their number.
 */
namespace DecksAndDungeons.DungeonGen
{
    enum ShapeType
    {
        Square,
        L,
        Plus,
        T,
        Count
    }
}
