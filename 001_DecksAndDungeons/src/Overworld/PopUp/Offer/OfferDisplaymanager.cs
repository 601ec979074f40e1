/*
 * Declares a class whose only member is an empty parameterless constructor. It holds no state.
 */
using DecksAndDungeons.BattlePass;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Overworld.PopUp.Offer;
using Microsoft.Xna.Framework;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.GenericUI.CharacterAndText;

namespace DecksAndDungeons.Overworld.PopUp.Offer
{
    class OfferDisplaymanager
    {


        public OfferDisplaymanager()
        {

        }
    }
}
