/*
 * CreateDungeon is declared but returns immediately, doing nothing.
 */
namespace DecksAndDungeons.Overworld.DungeonGen
{
    class Dungenerator
    {
        internal static void CreateDungeon()
        {
            
        }
    }
}
