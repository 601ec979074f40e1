/*
 * Holds a tower's list of StyleSet entries, which the constructor creates empty.
 */
using System.Collections.Generic;
using DecksAndDungeons.DungeonGen.Styles.ByTower;

namespace DecksAndDungeons.DungeonGen.Styles
{
    internal class StylesForTower
    {
        public List<StyleSet> stylesets;


        public StylesForTower()
        {
            stylesets = new List<StyleSet>();
        }
    }
}
