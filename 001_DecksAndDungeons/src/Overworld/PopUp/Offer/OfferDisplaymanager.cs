using DecksAndDungeons.BattlePass;
using DecksAndDungeons.GenericUI;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Overworld.SpecialBuildingDetails;
using DecksAndDungeons.Overworld.PopUp.Offer;
using DecksAndDungeons.Rewards;
using GalvoVio.Data.Social2._0;
using Microsoft.Xna.Framework;
using DecksAndDungeons.StaticData;
using DecksAndDungeons.Overworld.RealTimeController;
using DecksAndDungeons.GenericUI.CharacterAndText;

namespace DecksAndDungeons.Overworld.PopUp.Offer
{
    /// <summary>
    /// Holds no state. Constructing it has no other effect.
    /// </summary>
    class OfferDisplaymanager
    {


        public OfferDisplaymanager()
        {

        }
    }
}
