/*
 * Stores a grid cell's X and Y coordinates plus a flag that marks it as an attack location.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using DecksAndDungeons.Cards;

namespace DecksAndDungeons.GamePlay.HUD.CHaracterHUD.Attacks
{
    class AttackGrid
    {

        public AttackGrid(int _X, int _Y)
        {
            XLoc = _X;
            YLoc = _Y;

           
        }


        public int XLoc;
        public int YLoc;

        public bool IsAttackLoc;

    }
}
