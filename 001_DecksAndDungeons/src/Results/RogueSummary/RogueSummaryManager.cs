/*
 * Shows the temporary inventory display on the rogue summary, but only after a loss. After a win
 * no display is built, and both update and draw check for null and do nothing.
 */
using DecksAndDungeons.GamePlay.MapScreen.TemInventory;
using Microsoft.Xna.Framework;

namespace DecksAndDungeons.Results.RogueSummary
{
    class RogueSummaryManager
    {
        TempInventoryDisplay tempinvent;
        public RogueSummaryManager(bool Winns, Player player)
        {
            if (Winns == false)
                tempinvent = new TempInventoryDisplay(player, true);
        }

        public void UPdateRogueSummaryManager(Player player, float DeltaTime)
        {
            if (tempinvent != null)
                tempinvent.UpdateTempInventoryDisplay(Vector2.Zero, player, DeltaTime);
        }

        public void DrawRogueSummaryManager()
        {
            if (tempinvent != null)
                tempinvent.DrawTempInventoryDisplay(Vector2.Zero);
        }
    }
}
