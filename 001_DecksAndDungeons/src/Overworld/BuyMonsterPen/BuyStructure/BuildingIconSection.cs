using DecksAndDungeons.DungeonTiles;
using DecksAndDungeons.Econymy;
using DecksAndDungeons.GamePlay;
using DecksAndDungeons.GamePlay.GamePlayEvents.Lightning;
using DecksAndDungeons.GamePlay.Particle.UI;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore.IAPSUmmary;
using DecksAndDungeons.PlayerDir;
using Microsoft.Xna.Framework;
using GalvoVio;
using GalvoVio.MonoGameHelpers;

namespace DecksAndDungeons.Overworld.BuyMonsterPen.BuyStructure
{
    /// <summary>
    /// Has no state or behaviour.
    /// </summary>
    class BuildingIconSection
    {
        public BuildingIconSection ()
        {

        }
    }

}
