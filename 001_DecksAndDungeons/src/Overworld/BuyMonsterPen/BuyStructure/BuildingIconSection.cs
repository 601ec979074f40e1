/*
 * Declares a class that holds no state and whose only member is a parameterless constructor with
 * an empty body.
 */
using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.BuyStructure
{
    class BuildingIconSection
    {
        public BuildingIconSection ()
        {

        }
    }

}
