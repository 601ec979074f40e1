/*
 * Declares a screen class whose constructor, update and draw methods have empty bodies, so
 * creating it or calling it does nothing.
 */
using DecksAndDungeons.GenericUI;

namespace DecksAndDungeons.BattlePass
{
    class BattlePassmanager 
    {


        public BattlePassmanager(

            )
        {



        }




        public void UpdateBattlePassmanager()
        {






        }

        public void DrawBattlePassmanager()
        {




        }





    }
}
