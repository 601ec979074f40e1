using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.RewardsSystem.Legacy;
using GalvoVio;
using GalvoVio.Disclaimers;
using GalvoVio.Localization;
using GalvoVio.Objects;

using TRC_Helper_Andriod;


namespace DecksAndDungeons.PlayerDir.PetSpecial
{
    /// <summary>
    /// Holds no state and no behaviour yet.
    /// </summary>
    class PetSpecialManager
    {
       



        public PetSpecialManager()
        {

        }
    }



   

}
