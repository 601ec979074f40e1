/*
 * Declares a class whose only member is an empty parameterless constructor, so instances hold no
 * state.
 */
using DecksAndDungeons.Characters;
using DecksAndDungeons.PlayerDir;
using GalvoVio;
using GalvoVio.Localization;
using GalvoVio.Objects;

using TRC_Helper_Andriod;


namespace DecksAndDungeons.PlayerDir.PetSpecial
{
    class PetSpecialManager
    {
       



        public PetSpecialManager()
        {

        }
    }



   

}
