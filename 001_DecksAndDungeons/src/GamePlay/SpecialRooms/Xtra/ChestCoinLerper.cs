/*
 * Shows a coin counter that counts up from the player's coin total at construction to that total
 * plus a given amount, eased by a sine lerper after a one-second delay. ForceLerpComplete drops
 * the delay and reruns the ease with a shorter first parameter.
 */
using GalvoVio;
using GalvoVio.Lerp;
using DecksAndDungeons.GenericUI.TopBarUI;
using Microsoft.Xna.Framework;
using DecksAndDungeons.IAPStore.IAPSUmmary.BattlePassDisplay;

namespace DecksAndDungeons.GamePlay.SpecialRooms.Xtra
{
    class ChestCoinLerper
    {
        CurrencyDisplay Coins;
        SinLerper lerper;
        int StartingCins;
        int CoinsToAdd;
        public ChestCoinLerper(Player player, int _CoinsToAdd, float YLOC =150)
        {
            StartingCins = player.stats.GetGC(true);
            CoinsToAdd = _CoinsToAdd;
            Coins = new CurrencyDisplay(RewardType.Coin, true);
            Coins.Location = new Vector2(512, YLOC);
            lerper = new SinLerper();
            lerper.SetLerp(SinCurveType.EaseOut, 2f, 0f, 1f, true);
            lerper.SetDelay(1);
        }
        public void ForceLerpComplete()
        {
            Coins.LerpOnAutoComplete();
            lerper.SetDelay(0);
            lerper.SetLerp(SinCurveType.EaseOut, 0.5f, 0f, 1f, true);
        }
        public void UpdateChestCoinLerper(float DeltaTime, Player player)
        {
            Coins.UpdateCurrencyDisplay( DeltaTime,  player);
            lerper.UpdateSinLerper(DeltaTime);

            // Starting at 100 with 30 to add and a lerp value of 0.51, the counter shows 100 +
            // (int)15.3 = 115, because the cast truncates.
            Coins.CUrrecnyValue = StartingCins + (int)((float)CoinsToAdd * lerper.CurrentValue);
        }
        public void ForceString(string _NewText)
        {
            Coins.ForceString(_NewText);
        }
        public void DrawChestCoinLerper()
        {
            // X is pinned to 512 before each draw.
            Coins.Location.X = 512;
            Coins.DrawCurrencyDisplay();
        }
    }
}
