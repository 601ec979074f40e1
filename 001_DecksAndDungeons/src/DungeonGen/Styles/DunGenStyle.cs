/*
 * Holds one style, CourtyardBase at zero; Count is therefore 1.
 */
namespace DecksAndDungeons.DungeonGen.Styles
{
    enum DunGenStyle
    {
        CourtyardBase,
        Count
    }
}
