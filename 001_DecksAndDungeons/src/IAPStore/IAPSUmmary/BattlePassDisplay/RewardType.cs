/*
 * Lists the kinds of reward a battle pass entry can give: seventeen values, with Coin at 0 and
 * None last at 16. An unset field therefore means Coin, not None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using DecksAndDungeons.Utils;
using Microsoft.Xna.Framework.Input;
using DecksAndDungeons.PlayerDir;
using DecksAndDungeons.Tutorials;
using DecksAndDungeons.IAPStore;
using DecksAndDungeons.Overworld;
namespace DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay
{
        internal enum RewardType { Coin, Q, Pill, Merc, SoftDraw, PremiumDraw, RareCard, EpicCard, NoAdverts, Dust, Axe, AnyCard, MonsterKey,ClanReward,SpecificMonster,SpecificCard,None }
}
